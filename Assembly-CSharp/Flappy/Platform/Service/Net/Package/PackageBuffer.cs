/*
 * Reassembles length-prefixed packets from a byte stream whose chunks may split or merge packets.
 * ReceiveAndParsePackages appends each chunk to m_LocalBuffer and then calls ParsePackage
 * repeatedly. ParsePackage reads a two-byte length once, remembering it in m_HeadReceived and
 * m_BodyLength, and returns the bytes that follow only when enough of them have arrived, so a
 * partial packet carries over to the next call. Reset drops any partial state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

namespace Flappy.Platform.Service.Net.Package
{
    ///封包顺序
    ///[包长度: 2 Bytes][包头: N Bytes][包体: N Bytes]
    public class PackageBuffer
    {
        #region Constructor
        public PackageBuffer()
        {
        }
        #endregion

        #region Variable
        /// <summary>
        /// Bytes received but not yet consumed. It is null until the first chunk arrives, and it
        /// shrinks as packets are cut from its front.
        /// </summary>
        private byte[] m_LocalBuffer;

        /// <summary>
        /// 包头是否收到
        /// </summary>
        private bool m_HeadReceived;
        /// <summary>
        /// 当前的包体长度
        /// </summary>
        private int m_BodyLength;
        #endregion

        #region Function
        /// <summary>
        /// Returns every complete packet now available, in arrival order, or an empty list if the
        /// buffered data is still incomplete. Null or empty input returns null and leaves the
        /// buffer untouched.
        /// </summary>
        public List<byte[]> ReceiveAndParsePackages(byte[] bytes)
        {
            UnityEngine.Debug.Assert(bytes != null, "");

            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }

            //缓冲当前消息
            if (m_LocalBuffer == null)
            {
                // The caller's array is kept as the buffer, not copied. Parsing never writes into
                // it; it only replaces the reference with new, shorter arrays.
                m_LocalBuffer = bytes;
            }
            else
            {
                byte[] buffer = new byte[m_LocalBuffer.Length + bytes.Length];
                Array.Copy(m_LocalBuffer, 0, buffer, 0, m_LocalBuffer.Length);
                Array.Copy(bytes, 0, buffer, m_LocalBuffer.Length, bytes.Length);
                m_LocalBuffer = buffer;
            }

            List<byte[]> packages = new List<byte[]>();

            byte[] package = null;
            // Loops until ParsePackage returns null, so a chunk holding several packets yields all
            // of them.
            do
            {
                package = ParsePackage();
                if (package != null)
                {
                    packages.Add(package);
                }
            } while (package != null);

            return packages;
        }



        public void Reset()
        {
            m_LocalBuffer = null;
            m_HeadReceived = false;
            m_BodyLength = 0;
        }


        private byte[] ParsePackage()
        {
            if (!m_HeadReceived)
            {
                if (m_LocalBuffer.Length < 2)
                {
                    return null;
                }

                // The length value counts its own two bytes, so the body is two bytes shorter: a
                // length of 10 leaves 8 body bytes, and values below 2 clamp to 0. BitConverter
                // reads the value in the machine's byte order.
                byte[] bytes = ReadBytesAndDiscard(ref m_LocalBuffer, 2);
                //在C#中，字符类型是16bits，UTF8编码下，中文为3个字节，数字为1个字节
                m_BodyLength = Math.Max(BitConverter.ToUInt16(bytes, 0) - 2, 0);
                m_HeadReceived = true;
            }

            byte[] package = null;

            if (m_HeadReceived)
            {
                // When the body is incomplete, m_HeadReceived stays set, so the next call skips
                // the length and waits for the same body. A zero-length body yields an empty,
                // non-null array.
                if (m_LocalBuffer == null || m_LocalBuffer.Length < m_BodyLength)
                {
                    return null;
                }

                package = ReadBytesAndDiscard(ref m_LocalBuffer, m_BodyLength);
                m_HeadReceived = false;
                m_BodyLength = 0;
            }


            return package;
        }

        /// <summary>
        /// Cuts the first length bytes off source and returns them; source is replaced by a new,
        /// shorter array.
        /// </summary>
        private byte[] ReadBytesAndDiscard(ref byte[] source, int length)
        {
            if (source.Length < length)
            {
                throw new IndexOutOfRangeException("大小不够");
            }

            byte[] buffer = new byte[length];
            Array.Copy(source, 0, buffer, 0, length);
            SubArray(ref source, length);
            return buffer;
        }

        private void SubArray(ref byte[] source, int startIndex)
        {
            byte[] buffer = new byte[source.Length - startIndex];
            Array.Copy(source, startIndex, buffer, 0, buffer.Length);

            source = buffer;
        }
        #endregion
    }
}
