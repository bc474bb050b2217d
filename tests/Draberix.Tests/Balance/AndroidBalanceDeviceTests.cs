/*
 * Scripts a fake paired Bluetooth scale and reads weights through AndroidBalanceDevice and
 * AndroidBalanceService. PairScale installs a new default adapter holding one bonded device and
 * returns that device's socket. The socket's queued frames, input stream and refusal flag decide
 * what the device reads. Every failure case must come back with its code, its message and a zero
 * weight.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Bluetooth;
using Draberix.Balance.Android.Application;
using Draberix.Balance.Android.Infrastructure;
using Draberix.Balance.Application.Enums;
using Draberix.Balance.Application.Models;
using Draberix.Balance.Core.Helper;
using Xunit;

namespace Draberix.Tests.Balance
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, which matters here because PairScale
    /// replaces the static default adapter.
    /// </summary>
    [Collection("Android host")]
    public class AndroidBalanceDeviceTests
    {
        private static BluetoothSocket PairScale(string name)
        {
            var scale = new BluetoothDevice(name);
            BluetoothAdapter.DefaultAdapter = new BluetoothAdapter();
            BluetoothAdapter.DefaultAdapter.BondedDevices.Add(scale);
            return scale.Socket;
        }

        /// <summary>
        /// Wraps the ASCII digits between the STX (0x02) and ETX (0x03) bytes that the device reads
        /// as one frame.
        /// </summary>
        private static byte[] Frame(string digits) => new byte[] { 0x02 }.Concat(System.Text.Encoding.ASCII.GetBytes(digits)).Append((byte)0x03).ToArray();

        private static BalanceConfiguration Configuration() =>
            new BalanceConfiguration { BalanceModel = new BalanceModel { Name = "balanca" } };

        private static AndroidBalanceDevice Device() => new AndroidBalanceDevice(new StringHelper(), new Application());

        [Fact]
        public async Task A_frame_from_the_paired_scale_gives_its_weight_in_kg()
        {
            // The paired name differs only in case from the configured model name, and the scale
            // is still found.
            var socket = PairScale("BALANCA");
            socket.Frames.Enqueue(Frame("12345"));

            var result = await Device().BalanceCatchWeight(Configuration());

            // The digits 12345 read as thousandths give 12.345 kg; in the same way, 01500 in the
            // next test gives 1.5.
            Assert.Equal((1, "Operação realizada com sucesso.", 12.345M), (result.Code, result.Message, result.WeightValue));
            // The device closes the socket after reading.
            Assert.False(socket.IsConnected);
        }

        [Fact]
        public async Task The_balance_service_weighs_through_its_device()
        {
            PairScale("Balanca").Frames.Enqueue(Frame("01500"));
            var configuration = Configuration();

            var result = await new AndroidBalanceService(configuration, Device()).BalanceCatchWeight(configuration);

            Assert.Equal((1, 1.5M), (result.Code, result.WeightValue));
            Assert.Equal(BalanceType.Electronic, configuration.BalanceType);
        }

        [Theory]
        [InlineData("not paired", 15, "Leitura sem valor")]
        [InlineData("refused", 16, "Dispositivo BlueTooth não respondeu à conexão!")]
        [InlineData("unreadable", 14, "Tempo de leitura esgotado")]
        [InlineData("silent", 14, "Tempo de leitura esgotado")]
        [InlineData("part of a frame", 14, "Tempo de leitura esgotado")]
        [InlineData("zero", 15, "Leitura sem valor")]
        public async Task A_scale_that_cannot_be_read_gives_its_code_and_message(string fault, int code, string message)
        {
            var socket = PairScale(fault == "not paired" ? "other scale" : "balanca");
            // A partial frame is only the first three bytes, so no ETX ever arrives. The zero case
            // queues one all-zero frame here and fourteen more in the loop, fifteen in all.
            socket.Frames.Enqueue(fault == "part of a frame" ? Frame("12345")[..3] : Frame(fault == "zero" ? "00000" : "12345"));
            for (var i = 1; i < 15 && fault == "zero"; i++)
                socket.Frames.Enqueue(Frame("00000"));
            socket.RefuseConnection = fault == "refused";
            if (fault == "unreadable")
            {
                socket.InputStream = new MemoryStream();
                socket.InputStream.Dispose();
            }
            // Nothing is ever written to this pipe, so a read on it waits until the device gives
            // up.
            using var silent = new AnonymousPipeServerStream(PipeDirection.In);
            if (fault == "silent")
                socket.InputStream = silent;

            // The read runs off the test thread with a 30-second limit, so a device that hangs
            // fails the test instead of blocking it.
            var result = await Task.Run(() => Device().BalanceCatchWeight(Configuration())).WaitAsync(TimeSpan.FromSeconds(30));

            Assert.Equal((code, message, 0M), (result.Code, result.Message, result.WeightValue));
        }
    }
}
