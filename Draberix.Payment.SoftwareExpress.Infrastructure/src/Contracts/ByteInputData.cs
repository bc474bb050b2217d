/*
 * Packs input-field settings into a fixed 71-byte ASCII record: three counts, then a 32-byte
 * prompt, a 16-byte confirmation text, a 1-byte mask flag and a 16-byte mask. FieldType669Bytes
 * does this in one pass. It cuts each text down or pads it with spaces to fit its slot, and writes
 * the shortened strings back into the public fields.
 */
using System.Collections.Generic;
using System;
using System.Text;

namespace Draberix.Payment.SoftwareExpress.Infrastructure.Contracts
{
    public class ByteInputData
    {
        public int FieldsQuantity;

        public int FieldMinSize;

        public int FieldMaxSize;

        public string MessageAboutDataCollect;

        public string ConfirmationMessage;

        public string CharacterFlagOfMask;

        public string CharactersMask;

        private byte[] _fieldsQuantityBytes;

        private byte[] _fieldMinSizeBytes;

        private byte[] _fieldMaxSizeBytes;

        private byte[] _messageAboutDataCollectBytes;

        private byte[] _confirmationMessageBytes;

        private byte[] _characterFlagOfMaskBytes;

        private byte[] _charactersMaskBytes;

        /// <summary>
        /// If the value is null, the lifted comparison is false and Substring is skipped, so null
        /// comes back as null.
        /// </summary>
        private string NormalizeLength(string value, int maxLength) =>
            value?.Length <= maxLength ? value : value?.Substring(0, maxLength);

        public byte[] FieldType669Bytes()
        {
            var bytes = new List<byte>(71);

            _fieldsQuantityBytes = new byte[2];
            _fieldsQuantityBytes[0] = (byte)(FieldsQuantity >> 8);
            _fieldsQuantityBytes[1] = (byte)FieldsQuantity;

            _fieldMinSizeBytes = new byte[2];
            _fieldMinSizeBytes[0] = (byte)(FieldMinSize >> 8);
            _fieldMinSizeBytes[1] = (byte)FieldMinSize;

            _fieldMaxSizeBytes = new byte[2];
            _fieldMaxSizeBytes[0] = (byte)(FieldMaxSize >> 8);
            _fieldMaxSizeBytes[1] = (byte)FieldMaxSize;

            _messageAboutDataCollectBytes = new byte[32];
            // A null text reaches PadRight as null and throws NullReferenceException. ASCII
            // encoding turns non-ASCII characters into '?', so each slot still gets one byte per
            // character.
            MessageAboutDataCollect = NormalizeLength(MessageAboutDataCollect, 32);
            _messageAboutDataCollectBytes = Encoding.ASCII.GetBytes(MessageAboutDataCollect.PadRight(32, ' '));

            _confirmationMessageBytes = new byte[16];
            ConfirmationMessage = NormalizeLength(ConfirmationMessage, 16);
            _confirmationMessageBytes = Encoding.ASCII.GetBytes(ConfirmationMessage.PadRight(16, ' '));

            _characterFlagOfMaskBytes = new byte[1];
            CharacterFlagOfMask = NormalizeLength(CharacterFlagOfMask, 1);
            _characterFlagOfMaskBytes = Encoding.ASCII.GetBytes(CharacterFlagOfMask.PadRight(1, ' '));

            _charactersMaskBytes = new byte[16];
            CharactersMask = NormalizeLength(CharactersMask, 16);
            _charactersMaskBytes = Encoding.ASCII.GetBytes(CharactersMask.PadRight(16, ' '));

            // Only the low byte survives, as two uppercase hex characters. For FieldsQuantity 26
            // the bytes are 00,1A, BitConverter gives "00-1A" and Substring(3, 2) keeps "1A". For
            // 300 it gives "01-2C" and keeps "2C".
            bytes.InsertRange(0, Encoding.ASCII.GetBytes(BitConverter.ToString(_fieldsQuantityBytes).Substring(3, 2)));

            bytes.InsertRange(2, Encoding.ASCII.GetBytes(BitConverter.ToString(_fieldMinSizeBytes, 0).Substring(3, 2)));

            bytes.InsertRange(4, Encoding.ASCII.GetBytes(BitConverter.ToString(_fieldMaxSizeBytes, 0).Substring(3, 2)));

            // The offsets follow from the slot sizes: 6 + 32 = 38, 38 + 16 = 54, 54 + 1 = 55, and
            // 55 + 16 ends the record at 71.
            bytes.InsertRange(6, _messageAboutDataCollectBytes);

            bytes.InsertRange(38, _confirmationMessageBytes);

            bytes.InsertRange(54, _characterFlagOfMaskBytes);

            bytes.InsertRange(55, _charactersMaskBytes);

            return bytes.ToArray();
        }
    }
}
