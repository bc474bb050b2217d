/*
 * Reads one weight from a paired Bluetooth scale and returns it as a BalanceResult. It picks the
 * bonded device whose name matches the configured balance model and opens an RFCOMM socket to it.
 * It then polls the input stream up to 15 times, stopping at the first positive numeric reading.
 * Every path that ends without a weight turns the last status text into an error code and message
 * through BalanceResult.
 */
using Android.Bluetooth;
using Android.Content;
using Java.Util;
using Draberix.Balance.Application.Models;
using Draberix.Balance.Application.Services;
using Draberix.Balance.Core.Helper;
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Draberix.Balance.Android.Infrastructure
{
    public class AndroidBalanceDevice : IBalanceDevice
    {
        /// <summary>
        /// Overwritten on each call, so concurrent calls on one instance share whichever
        /// configuration was stored last.
        /// </summary>
        private BalanceConfiguration _balanceConfiguration;
        private readonly IStringHelper _stringHelper;
        /// <summary>
        /// Milliseconds, as passed to Task.Delay, allowed for each single read.
        /// </summary>
        private const int TimeOutLimit = 500;

        public AndroidBalanceDevice(IStringHelper stringHelper, Context context)
        {
            _stringHelper = stringHelper;
        }

        public Task<BalanceResult> BalanceCatchWeight(BalanceConfiguration balanceConfiguration)
        {
            _balanceConfiguration = balanceConfiguration;

            // Also serves as the receive buffer: reads overwrite it, and its length caps how many
            // bytes one read can return.
            byte[] buffer = new BalanceCommunicationProtocols().P05A;
            string result = "";
            int counter = 0;
            BalanceResult balanceResult = new BalanceResult() { Code = 0, Message = "", WeightValue = 0.0M };

            using (BluetoothAdapter bluetoothAdapter = BluetoothAdapter.DefaultAdapter)
            {
                // Names are compared after lowering both sides, and the first match wins. With no
                // adapter or no match the device is null, the socket below is null, and control
                // falls through to the error mapping while result still holds its initial value.
                BluetoothDevice bluetoothDevice = bluetoothAdapter?.BondedDevices?.Where(bd => string.Equals(bd.Name.ToLower(), _balanceConfiguration.BalanceModel.Name.ToLower())).FirstOrDefault();

                using (BluetoothSocket bluetoothSocket = bluetoothDevice?.CreateRfcommSocketToServiceRecord(UUID.FromString("00001101-0000-1000-8000-00805f9b34fb")))
                {
                    if (bluetoothSocket?.InputStream != null)
                    {
                        try
                        {
                            bluetoothSocket.Connect();
                            // Code 1 here only marks a connected socket and gates the read loop;
                            // it is reused later as the result code.
                            balanceResult.Code = 1;
                        }
                        catch
                        {
                            balanceResult.Code = 0;
                            result = "BLUETOOTH_CONNECTION_ERROR";
                        }

                        if (balanceResult.Code == 1)
                        {
                            // At most 15 attempts, each up to 500 ms of waiting plus a 100 ms
                            // pause, so a silent scale ends the loop after roughly nine seconds.
                            while (counter < 15)
                            {
                                try
                                {
                                    if (bluetoothSocket.InputStream != null)
                                    {
                                        int bytesRead = 0;
                                        if (bluetoothSocket.InputStream.CanRead)
                                        {
                                            // A read that brings nothing within the time limit
                                            // throws, and so does Substring when the bytes read
                                            // decode to fewer than six characters. The catch below
                                            // then counts that attempt as a timeout.
                                            Task<int> read = bluetoothSocket.InputStream.ReadAsync(buffer, 0, buffer.Length);
                                            bytesRead = Task.WhenAny(read, Task.Delay(TimeOutLimit)).Result == read ? read.Result : throw new TimeoutException();
                                            result = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                                            result = result.Substring(1, 5); //Captura os 5 char do peso que engloba o intervalo de 100Kg
                                        }
                                        else
                                        {
                                            result = "TIMEOUT";
                                            balanceResult.Code = 0;
                                        }

                                        // Both checks are needed: when CanRead is false, bytesRead
                                        // stays 0 while result is "TIMEOUT". A zero or non-numeric
                                        // reading simply moves on to the next attempt.
                                        if (bytesRead > 0 && _stringHelper.IsNumeric(result))
                                        {
                                            _ = decimal.TryParse(result, out decimal weightRead);

                                            if (weightRead > 0.0M)
                                            {
                                                balanceResult.Code = 1;
                                                balanceResult.Message = balanceResult.MessageReturn(1);
                                                // The five digits are read as grams. For example,
                                                // the decoded text "X01250…" gives "01250", then
                                                // 1250, then 1.25. The break skips the counter
                                                // increment and the pause.
                                                balanceResult.WeightValue = weightRead / 1000M;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                        balanceResult.Code = 0;

                                    counter++;
                                    Thread.Sleep(100);
                                }
                                catch
                                {
                                    counter++;
                                    Thread.Sleep(100);
                                    balanceResult.Code = 0;
                                    result = "TIMEOUT";
                                }
                            }

                            // Closes the connection explicitly once polling ends. The using block
                            // disposes the socket afterwards as well.
                            if (bluetoothSocket.IsConnected)
                            {
                                bluetoothSocket.Close();
                            }
                        }
                    }

                    // This branch is skipped only after a positive weight was stored. Connection
                    // errors, timeouts and non-positive readings all end up here.
                    if (balanceResult.WeightValue == 0.0M)
                    {
                        balanceResult.Code = balanceResult.GetErrorMessages(result);
                        balanceResult.Message = balanceResult.MessageReturn(balanceResult.Code);
                        balanceResult.WeightValue = 0.0M;
                    }

                    // All work, including the blocking waits and sleeps, runs on the calling
                    // thread, and the returned task has already completed.
                    return Task.FromResult(balanceResult);
                }
            }
        }
    }
}
