/*
 * Packs a serial of up to six characters, a 20-bit program ID and an 8-bit version into one 64-bit
 * number, then writes it as a 20-digit decimal pass code. ReverseFromPassCode undoes each step.
 * The serial is compressed to 6 bits per character (36 bits), the program ID fills the next 20
 * bits, and the version takes the last byte. Encode reverses the byte order, derives a seed from
 * four bytes it leaves unchanged, and shuffles bits, rotates bits and rotates bytes in the other
 * four. Decode reads the same seed back from the untouched bytes and runs the steps in reverse.
 */
using System;

namespace Melvovex.Encrypt
{
    public class Encryptor
    {
        #region Constants
        /// <summary>シリアルコード長</summary>
        private const int LenSerial = 6;
        #endregion

        #region Variables
        /// <summary>
        /// Eight bit orders, chosen by the low three bits of the seed; BitShaffle reads each string
        /// as four pairs of bit positions to swap.
        /// </summary>
        public string[] ShufflePattern { get; set; } = {
            "30721465",
            "12643570",
            "47201536",
            "21543067",
            "06243175",
            "51324670",
            "07621534",
            "64253071"
        };
        #endregion

        #region Constructors
        /// <summary>
        /// Checks that there are eight patterns of eight characters and that each uses every digit
        /// 0 to 7. With eight characters that means each digit exactly once, so BitShaffle's four
        /// pairs never share a bit and the shuffle undoes itself.
        /// </summary>
        public Encryptor()
        {
            byte[] tbl = { 0x80, 0x40, 0x20, 0x10, 0x8, 0x4, 0x2, 0x1 };
            int i;
            int j;
            if (ShufflePattern.Length != 8)
            {
                throw (new Exception("Arrey must be 8 items"));
            }
            for (i = 0; i < 8; i++)
            {
                string s = ShufflePattern[i];
                if (s.Length != 8)
                {
                    throw (new Exception("Length of string must be 8 characters"));
                }

                // Starts with all bits set and clears one per digit seen; any bit left over means
                // a digit is missing. A non-digit character makes int.Parse throw, and an 8 or 9
                // indexes past tbl.
                byte bits = 0xFF;
                for (j = 0; j < 8; j++)
                {
                    char ch = s[j];
                    var lValue = int.Parse(ch.ToString());
                    bits &= (byte)~tbl[lValue];
                }

                if (bits != 0)
                {
                    throw (new Exception("String must use all 0 to 7 character"));
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// シリアルNo、プログラムIDからプログラムコードを生成します
        /// </summary>
        /// <param name="serialString">シリアルナンバー</param>
        /// <param name="programID">プログラムID</param>
        /// <param name="programVersion">プログラムVersion</param>
        /// <returns>パスコード</returns>
        public string GeneratePassCode(string serialString, int programID, int programVersion)
        {
            #region *Check Arguments
            // Out-of-range input returns an empty string instead of a code: a serial longer than
            // six characters, a program ID outside 0..0xFFFFF or a version outside 0..0xFF. Seven
            // bytes leave a zero after six characters, which CompressAscii needs in order to stop.
            var bufAssii = new byte[7];
            if ((serialString.Length > LenSerial)
                || (programID < 0)
                || (programID > 0xFFFFF)
                || (programVersion < 0)
                || (programVersion > 0xFF))
            {
                return "";
            }
            #endregion


            // Right-aligns to six characters with leading spaces, so "AB" becomes "    AB"; those
            // spaces come back unchanged from ReverseFromPassCode.
            var limitedSerialStr = string.Format("{0," + LenSerial + "}", serialString);

            // 文字列をASCII文字配列に変換
            StringToAscii(limitedSerialStr, bufAssii);

            // 6bit長の文字列へ圧縮
            var sizeByte = 0;
            var compressedBuf = new byte[10];
            compressedBuf.Initialize();
            CompressAscii(bufAssii, compressedBuf, ref sizeByte);
            // Six characters give 36 bits, four whole bytes plus a partial one, so 5. A serial
            // holding a NUL character counts shorter and throws here.
            if (sizeByte != 5)
            {
                throw (new Exception());
            }

            // ProgramIDの格納に備えてデータをシフトさせます
            compressedBuf[4] = (byte)((compressedBuf[4] << 4) | (compressedBuf[4] >> 4));

            // ProgramIDを格納する領域を確保し、ProgramIDを格納します
            // こちらは最上位ビットから入ります
            var programIDValue = (uint)(programID << 4);
            // Shifting left by 4 frees the low nibble. Written little-endian, byte 4 gets the ID's
            // lowest four bits in its high nibble, bytes 5 and 6 get the rest, and the fourth byte
            // is zero for any ID up to 0xFFFFF. Example: ID 0x12345 gives value 0x123450 and bytes
            // 0x50, 0x34, 0x12, 0x00.
            var programIDValueBuf = new byte[4];
            IntToByte(programIDValue, programIDValueBuf, 0);

            // ORing into byte 4 keeps the serial bits because they were first swapped into its low
            // nibble; byte 7 is overwritten with the version afterwards.
            for (var loopCount = 0; loopCount < 4; loopCount++)
            {
                compressedBuf[4 + loopCount] |= programIDValueBuf[loopCount];
            }

            // Swapping back puts the serial bits in the high nibble and the ID's lowest four bits
            // in the low nibble. Example with serial nibble 0xA and ID 0x12345: 0xA0 becomes 0x0A,
            // then 0x5A after the OR, then 0xA5.
            compressedBuf[4] = (byte)((compressedBuf[4] << 4) | (compressedBuf[4] >> 4));

            // プログラムバージョンを格納します
            compressedBuf[7] = (byte)programVersion;

            // パスコード生成の元となるENCODE_TYPE値を取得
            ulong encodedValue = 0;
            // The resulting ulong can need all 20 decimal digits, hence the fixed D20 width below.
            Encode(compressedBuf, 8, ref encodedValue);

            // 先頭の0が削除されないよう20桁で文字列化します
            return $"{encodedValue:D20}";
        }

        /// <summary>
        /// パスコードからSerial No、プログラムID情報を逆引きします。
        /// </summary>
        public bool ReverseFromPassCode(string passCode, ref string serialString, ref int programID, ref int programVersion)
        {
            #region * Check Arguments
            // Returns false only when the text is not a ulong; any number that parses is decoded.
            if (!ulong.TryParse(passCode, out var encodedValue))
            {
                return false;
            }
            #endregion

            // ENCODE_TYPE値からデコード
            var uncompressedBuf = new byte[8];
            var sizeByte = 0;
            uncompressedBuf.Initialize();
            Decode(encodedValue, uncompressedBuf, ref sizeByte);
            if (sizeByte != 8)
            {
                throw (new Exception());
            }

            // プログラムバージョンを取得
            programVersion = uncompressedBuf[7];

            // Serial情報部を分離させるため、先頭付近をシフトさせます
            uncompressedBuf[4] = (byte)((uncompressedBuf[4] << 4) | (uncompressedBuf[4] >> 4));

            // ProgramIDを取得
            {
                uint programIDValue = 0;

                // Reads bytes 4 to 7 little-endian after the swap. Example: bytes 0x5A, 0x34,
                // 0x12, version give a value whose mask with 0xFFFFF0 is 0x123450, dropping the
                // version and the serial nibble; shifting right by 4 gives 0x12345.
                ByteToInt(uncompressedBuf, 4, ref programIDValue);

                programID = (int)((programIDValue & 0xFFFFF0) >> 4);
            }

            // シフト前の状態に戻す
            uncompressedBuf[4] = (byte)((uncompressedBuf[4] << 4) | (uncompressedBuf[4] >> 4));

            // ProgramID部を0埋め
            uncompressedBuf[4] &= 0xf0;

            // Serial情報部を ASCII文字列へ展開
            var bufAssii = new byte[8];
            // Five bytes give 40/6 = 6 characters, read from bytes 0 to 3 and the high nibble of
            // byte 4 after its ID bits were cleared.
            DecompressToAscii(uncompressedBuf, 5, bufAssii);

            // ASCII文字列を通常の文字列へ変換
            var str = "";
            // The string stops at the first zero byte. bufAssii starts zeroed and only its first
            // six bytes are written, each at least 0x20, so the result is always six characters
            // long.
            AsciiToString(bufAssii, ref str);

            // 返す
            serialString = str;

            return true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Stores each character's low byte; outBuf needs room for inStr.Length bytes.
        /// </summary>
        private void StringToAscii(string inStr, byte[] outBuf)
        {
            for (var i = 0; i < inStr.Length; i++)
            {
                outBuf[i] = (byte)inStr[i];
            }
        }

        /// <summary>
        /// Builds the string from the bytes before the first zero.
        /// </summary>
        private void AsciiToString(byte[] inAscii, ref string result)
        {
            result = "";
            var length = CountAsciiLength(inAscii);
            for (var i = 0; i < length; i++)
            {
                result += ((char)inAscii[i]).ToString();
            }
        }

        /// <summary>
        /// Packs each character into a stream of 6-bit fields, most significant bit first. The
        /// value c minus 0x20 is shifted into the top of a 16-bit window over two bytes at the
        /// current bit offset, the window's target bits are first cleared with the mask for that
        /// offset, and the offset advances by 6. Only characters 0x20 to 0x5F come back unchanged;
        /// 'a' (0x61) keeps 0x41 &amp; 0x3F = 1 and decodes as '!'.
        /// </summary>
        private void CompressAscii(byte[] asciiString, byte[] compressBuff, ref int sizeByte)
        {
            ushort[] andValue = {
                 /*0*/ 0x03FF,
                 /*1*/ 0x81FF,
                 /*2*/ 0xC0FF,
                 /*3*/ 0xE08F,
                 /*4*/ 0xF03F,
                 /*5*/ 0xF81F,
                 /*6*/ 0xFC0F,
                 /*7*/ 0xFE07
            };

            var strLen = CountAsciiLength(asciiString);
            // Byte count rounded up: 6 characters give 36 bits, which need 5 bytes.
            sizeByte = (strLen * 6) / 8 + ((strLen * 6) % 8 == 0 ? 0 : 1);

            compressBuff.Initialize();

            var bitPoint = 0;
            var bufPoint = 0;
            // Stops at the first zero byte, so the input needs a zero terminator.
            for (var charCount = 0; asciiString[charCount] != 0; charCount++)
            {
                // 圧縮データをセット
                var compData = (ushort)((byte)((asciiString[charCount] - 0x20) << 2) << (8 - bitPoint));

                // 圧縮バッファをセット
                ushort compBuf = (ushort)((compressBuff[bufPoint] << 8) | compressBuff[bufPoint + 1]);

                // ビットポイントからビットAND
                compBuf &= andValue[bitPoint];

                // データとバッファのOR
                compBuf |= compData;

                // 圧縮バッファをセットしなおし
                compressBuff[bufPoint] = (byte)(compBuf >> 8);
                compressBuff[bufPoint + 1] = (byte)(compBuf & 0xFF);

                bitPoint += 6;

                // Once six bits push the offset to 8 or more, the window moves one byte on;
                // offsets cycle 0, 6, 4, 2, 0.
                if (bitPoint >= 8)
                {
                    bufPoint++;
                    bitPoint -= 8;
                }
            }
        }

        /// <summary>
        /// For each of the sizeByte*8/6 characters, takes the 16-bit window at bufPoint, shifts it
        /// right by 10 minus bitPoint, keeps 6 bits and adds 0x20. At offset 6 the shift is 4,
        /// picking window bits 4 to 9, which straddle the two bytes.
        /// </summary>
        private void DecompressToAscii(byte[] compressBuff, int sizeByte, byte[] asciiString)
        {
            var bitPoint = 0;
            var availBits = sizeByte * 8 / 6;
            var bufPoint = 0;
            int charCount;

            for (charCount = 0; charCount < availBits; charCount++)
            {
                // デコードデータをセット
                var decode = (byte)(((ushort)(((compressBuff[bufPoint] << 8) | (compressBuff[bufPoint + 1] & 0xFF)) >> (10 - bitPoint))) & 0x3F);

                asciiString[charCount] = (byte)(decode + 0x20);

                bitPoint += 6;

                if (bitPoint >= 8)
                {
                    bufPoint++;
                    bitPoint -= 8;
                }
            }

            compressBuff[charCount] = 0;
        }

        /// <summary>
        /// Reverses the byte order into workBuff, so workBuff[0..3] hold original bytes 7..4
        /// (version, ID and serial nibble) and workBuff[4..7] hold serial bytes 3..0. Only the
        /// second half is scrambled. The first half stays plain, so Decode can rebuild the same
        /// seed from it.
        /// </summary>
        private void Encode(byte[] compressBuff, int sizeByte, ref ulong encodeBinary)
        {
            var workBuff = new byte[255];
            for (var i = 0; i < sizeByte; i++)
            {
                workBuff[sizeByte - i - 1] = compressBuff[i];
            }

            uint baseCode = 0;
            // The seed is the XOR of the eight nibbles of baseCode, so 0 to 15. Example:
            // 0x12345678 gives 8, which picks pattern 0, no bit rotations and eight byte
            // rotations; over four bytes those rotations bring the bytes back to their starting
            // places.
            ByteToInt(workBuff, 0, ref baseCode);

            // 演算種を探す
            var calcCounter = ((baseCode >> 28) & 0xF)
                              ^ ((baseCode >> 24) & 0xF)
                              ^ ((baseCode >> 20) & 0xF)
                              ^ ((baseCode >> 16) & 0xF)
                              ^ ((baseCode >> 12) & 0xF)
                              ^ ((baseCode >> 8) & 0xF)
                              ^ ((baseCode >> 4) & 0xF)
                              ^ (baseCode & 0xF);

            // ビット入れ替え
            for (var i = 0; i < sizeByte - 4; i++)
            {
                // All four bytes get the same pattern.
                BitShaffle(ref workBuff[4 + i], ShufflePattern[calcCounter & 7]);
            }

            // ビット回転
            for (var i = 0; i < (calcCounter & 7); i++)
            {
                // Each pass rotates the four bytes left by one bit as one 32-bit number, repeated
                // calcCounter & 7 times.
                BitRotate(workBuff, 4, sizeByte - 4, true);
            }

            // バイト回転
            for (var i = 0; i < calcCounter; i++)
            {
                // Byte rotations repeat every four, so only calcCounter mod 4 changes the result.
                ByteRotate(workBuff, 4, sizeByte - 4, true);
            }

            // Reads all eight bytes little-endian, so workBuff[0] becomes the least significant
            // byte of the code.
            ByteToInt(workBuff, 0, ref encodeBinary);
        }

        /// <summary>
        /// IntToByte splits the ulong back into the same eight bytes Encode ended with, so baseCode
        /// and calcCounter match the encoding ones.
        /// </summary>
        private void Decode(ulong encodeBinary, byte[] compressBuff, ref int pSizeByte)
        {
            IntToByte(encodeBinary, compressBuff, 0);
            var sizeByte = 8;

            uint baseCode = 0;
            ByteToInt(compressBuff, 0, ref baseCode);

            // 演算種を探す
            byte calcCounter = (byte)(((baseCode >> 28) & 0xF)
                          ^ ((baseCode >> 24) & 0xF)
                          ^ ((baseCode >> 20) & 0xF)
                          ^ ((baseCode >> 16) & 0xF)
                          ^ ((baseCode >> 12) & 0xF)
                          ^ ((baseCode >> 8) & 0xF)
                          ^ ((baseCode >> 4) & 0xF)
                          ^ (baseCode & 0xF));

            // バイト回転
            for (var i = 0; i < calcCounter; i++)
            {
                // Undoes Encode's steps in reverse order, each rotation running in the opposite
                // direction.
                ByteRotate(compressBuff, 4, sizeByte - 4, false);
            }

            // ビット回転
            for (var i = 0; i < (calcCounter & 7); i++)
            {
                BitRotate(compressBuff, 4, sizeByte - 4, false);
            }


            // ビット入れ替え
            for (var i = 0; i < sizeByte - 4; i++)
            {
                // Applying the same pattern again undoes the shuffle, because its four swaps act
                // on disjoint bit pairs.
                BitShaffle(ref compressBuff[4 + i], ShufflePattern[calcCounter & 7]);
            }

            // バッファを反転
            for (var i = 0; i < (sizeByte / 2); i++)
            {
                // Restores the original byte order, undoing the reversal at the start of Encode.
                var swapBuf = compressBuff[i];
                compressBuff[i] = compressBuff[sizeByte - i - 1];
                compressBuff[sizeByte - i - 1] = swapBuf;
            }

            pSizeByte = sizeByte;

            return;
        }

        /// <summary>
        /// Reads the pattern as four pairs of bit positions, with position 0 the most significant
        /// bit. For "30721465" it swaps bits 3 and 0, 7 and 2, 1 and 4, and 6 and 5.
        /// </summary>
        private void BitShaffle(ref byte exchangeByte, string pShiftOrder)
        {
            byte[] bitTable = { 0x80, 0x40, 0x20, 0x10, 0x8, 0x4, 0x2, 0x1 };

            for (int i = 0; i < 4; i++)
            {
                // シフト順の取得
                var key1 = byte.Parse("" + pShiftOrder[i * 2]);
                var key2 = byte.Parse("" + pShiftOrder[i * 2 + 1]);

                // ビット値の取得
                var value1 = (exchangeByte & bitTable[key1]) != 0 ? 1 : 0;
                var value2 = (exchangeByte & bitTable[key2]) != 0 ? 1 : 0;

                // シフト順に基づいてビット値を入れ替える
                if (value1 != 0)
                {
                    exchangeByte |= bitTable[key2];
                }
                else
                {
                    exchangeByte &= (byte)(~bitTable[key2]);
                }

                if (value2 != 0)
                {
                    exchangeByte |= bitTable[key1];
                }
                else
                {
                    exchangeByte &= (byte)(~bitTable[key1]);
                }
            }
        }

        /// <summary>
        /// With rotOrder true, rotates the byteSize bytes left by one bit as one number whose first
        /// byte is most significant. Each byte's top bit carries into bit 0 of the byte before it,
        /// and the first byte's top bit wraps into bit 0 of the last. With false it rotates right
        /// the same way.
        /// </summary>
        private void BitRotate(byte[] sourceBuffer, int baseIndex, int byteSize, bool rotOrder)
        {
            var lastBitValue = false;

            if (rotOrder)
            {
                for (int i = 0; i < byteSize; i++)
                {
                    var tmpBitValue = lastBitValue;

                    var index = baseIndex + byteSize - i - 1;
                    lastBitValue = (sourceBuffer[index] & 0x80) != 0;
                    sourceBuffer[index] <<= 1;

                    if (tmpBitValue)
                    {
                        sourceBuffer[index] |= 0x01;
                    }

                }

                if (lastBitValue)
                {
                    sourceBuffer[baseIndex + byteSize - 1] |= 0x01;
                }

            }
            else
            {
                for (int i = 0; i < byteSize; i++)
                {
                    var tmpBitValue = lastBitValue;

                    var index = baseIndex + i;
                    lastBitValue = (sourceBuffer[index] & 0x01) != 0;
                    sourceBuffer[index] >>= 1;

                    if (tmpBitValue)
                    {
                        sourceBuffer[index] |= 0x80;
                    }

                }

                if (lastBitValue)
                {
                    sourceBuffer[baseIndex] |= 0x80;
                }
            }
        }

        /// <summary>
        /// With true, each byte moves one index lower and the first byte goes to the end. With
        /// false, each byte moves one index higher and the last byte goes to the front, so the two
        /// directions undo each other.
        /// </summary>
        private void ByteRotate(byte[] sourceBuffer, int baseIndex, int byteSize, bool rotOrder)
        {
            if (rotOrder)
            {
                // 最下位バイト値をwork
                var workByte = sourceBuffer[baseIndex];

                for (int i = 0; i < byteSize - 1; i++)
                {
                    sourceBuffer[baseIndex + i] = sourceBuffer[baseIndex + i + 1];
                }

                // 退避バイトへ戻し値を格納
                sourceBuffer[baseIndex + byteSize - 1] = workByte;
            }
            else
            {
                // 最上位バイト値を退避
                var workByte = sourceBuffer[baseIndex + byteSize - 1];

                for (int i = byteSize - 1; i > 0; --i)
                {
                    sourceBuffer[baseIndex + i] = sourceBuffer[baseIndex + i - 1];
                }

                sourceBuffer[baseIndex] = workByte;
            }
        }

        /// <summary>
        /// Index of the first zero byte, or the array length when there is none.
        /// </summary>
        private int CountAsciiLength(byte[] ascBuf)
        {
            int i;
            for (i = 0; i < ascBuf.Length; i++)
            {
                if (ascBuf[i] == 0)
                {
                    break;
                }
            }
            return i;
        }

        /// <summary>
        /// Every IntToByte and ByteToInt overload is little-endian, with the least significant byte
        /// at bufIndex, writing or reading as many bytes as the type is wide.
        /// </summary>
        private void IntToByte(ushort i, byte[] buf, int bufIndex)
        {
            buf[bufIndex] = (byte)(i & 0xff);
            buf[bufIndex + 1] = (byte)((i >> 8) & 0xff);
        }

        private void IntToByte(uint i, byte[] buf, int bufIndex)
        {
            buf[bufIndex] = (byte)(i & 0xff);
            buf[bufIndex + 1] = (byte)((i >> 8) & 0xff);
            buf[bufIndex + 2] = (byte)((i >> 16) & 0xff);
            buf[bufIndex + 3] = (byte)((i >> 24) & 0xff);
        }

        private void IntToByte(ulong i, byte[] buf, int bufIndex)
        {
            buf[bufIndex] = (byte)(i & 0xff);
            buf[bufIndex + 1] = (byte)((i >> 8) & 0xff);
            buf[bufIndex + 2] = (byte)((i >> 16) & 0xff);
            buf[bufIndex + 3] = (byte)((i >> 24) & 0xff);
            buf[bufIndex + 4] = (byte)((i >> 32) & 0xff);
            buf[bufIndex + 5] = (byte)((i >> 40) & 0xff);
            buf[bufIndex + 6] = (byte)((i >> 48) & 0xff);
            buf[bufIndex + 7] = (byte)((i >> 56) & 0xff);
        }

        private void ByteToInt(byte[] buf, int bufIndex, ref ushort i)
        {
            i = (ushort)((buf[bufIndex] & 0xff)
                       | ((buf[bufIndex + 1] & 0xff) << 8));
        }

        private void ByteToInt(byte[] buf, int bufIndex, ref uint i)
        {
            i = (uint)((buf[bufIndex] & 0xff)
                       | ((buf[bufIndex + 1] & 0xff) << 8)
                       | ((buf[bufIndex + 2] & 0xff) << 16)
                       | ((buf[bufIndex + 3] & 0xff) << 24));
        }

        private void ByteToInt(byte[] buf, int bufIndex, ref ulong i)
        {
            i = (ulong)(buf[bufIndex] & 0xff)
                       | ((ulong)(buf[bufIndex + 1] & 0xff) << 8)
                       | ((ulong)(buf[bufIndex + 2] & 0xff) << 16)
                       | ((ulong)(buf[bufIndex + 3] & 0xff) << 24)
                       | ((ulong)(buf[bufIndex + 4] & 0xff) << 32)
                       | ((ulong)(buf[bufIndex + 5] & 0xff) << 40)
                       | ((ulong)(buf[bufIndex + 6] & 0xff) << 48)
                       | ((ulong)(buf[bufIndex + 7] & 0xff) << 56);
        }

        private void IntToByte(short i, byte[] buf, int bufIndex)
        {
            buf[bufIndex] = (byte)(i & 0xff);
            buf[bufIndex + 1] = (byte)((i >> 8) & 0xff);
        }

        private void IntToByte(int i, byte[] buf, int bufIndex)
        {
            buf[bufIndex] = (byte)(i & 0xff);
            buf[bufIndex + 1] = (byte)((i >> 8) & 0xff);
            buf[bufIndex + 2] = (byte)((i >> 16) & 0xff);
            buf[bufIndex + 3] = (byte)((i >> 24) & 0xff);
        }

        private void IntToByte(long i, byte[] buf, int bufIndex)
        {
            buf[bufIndex] = (byte)(i & 0xff);
            buf[bufIndex + 1] = (byte)((i >> 8) & 0xff);
            buf[bufIndex + 2] = (byte)((i >> 16) & 0xff);
            buf[bufIndex + 3] = (byte)((i >> 24) & 0xff);
            buf[bufIndex + 4] = (byte)((i >> 32) & 0xff);
            buf[bufIndex + 5] = (byte)((i >> 40) & 0xff);
            buf[bufIndex + 6] = (byte)((i >> 48) & 0xff);
            buf[bufIndex + 7] = (byte)((i >> 56) & 0xff);
        }

        /// <summary>
        /// The signed overloads take the top byte's high bit as the sign; bytes 0xFF, 0xFF give
        /// short -1.
        /// </summary>
        private void ByteToInt(byte[] buf, int bufIndex, ref short i)
        {
            i = (short)((buf[bufIndex] & 0xff)
                        | ((buf[bufIndex + 1] & 0xff) << 8));
        }

        private void ByteToInt(byte[] buf, int bufIndex, ref int i)
        {
            i = (int)((buf[bufIndex] & 0xff)
                       | ((buf[bufIndex + 1] & 0xff) << 8)
                       | ((buf[bufIndex + 2] & 0xff) << 16)
                       | ((buf[bufIndex + 3] & 0xff) << 24));
        }

        private void ByteToInt(byte[] buf, int bufIndex, ref long i)
        {
            i = (long)(buf[bufIndex] & 0xff)
                       | ((long)(buf[bufIndex + 1] & 0xff) << 8)
                       | ((long)(buf[bufIndex + 2] & 0xff) << 16)
                       | ((long)(buf[bufIndex + 3] & 0xff) << 24)
                       | ((long)(buf[bufIndex + 4] & 0xff) << 32)
                       | ((long)(buf[bufIndex + 5] & 0xff) << 40)
                       | ((long)(buf[bufIndex + 6] & 0xff) << 48)
                       | ((long)(buf[bufIndex + 7] & 0xff) << 56);
        }

        #endregion
    }
}
