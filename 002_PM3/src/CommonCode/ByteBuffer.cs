using System;

namespace CommonCode
{
    /// <summary>
    /// Fixed length byte buffer
    /// </summary>
    public class ByteBuffer
    {
        private const int bufferSize = 460800; // 60% from 512 * 1500
 
        private byte[] buffer;
        private int bufferIndex = -1;

        private static readonly object _Locker = new object();

        public ByteBuffer()
        {
            Clear();
        }

        public void Clear()
        {
            lock (_Locker)
            {
                this.buffer = new byte[bufferSize];
                bufferIndex = -1;
            }
        }

        public int BufferSize
        {
            get
            {
                int _size = 0;
                lock (_Locker)
                {
                    _size = bufferSize;
                }
                return _size;
            }
        }

        public int BufferBytesCount
        {
            get
            {
                int bufferCount = 0;
                lock (_Locker)
                {
                    bufferCount = this.bufferIndex + 1;
                }
                return bufferCount;
            }
        }

        /// <summary>
        /// Search in provided byte for specific byte array. Array could be with length more that 1
        /// </summary>
        /// <param name="searchBytes">Bytes what we search for</param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public int IndexOf(byte[] searchBytes, int startIndex)
        {
            return IndexOf(this.buffer, searchBytes, startIndex, this.BufferBytesCount - startIndex);
        }

        public int IndexOf(byte[] searchBytes, int startIndex, int count)
        {
            return IndexOf(this.buffer, searchBytes, startIndex, count);
        }

        /// <summary>
        /// Search in provided byte for specific byte array. Array could be with length more that 1
        /// </summary>
        /// <param name="searchBytes">Bytes what we search for</param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        private int IndexOf(byte[] buffer, byte[] searchBytes, int startIndex, int bufferCount)
        {
            lock (_Locker)
            {
                if (startIndex == -1)
                {
                    return -1;
                }

                int searchIndex = 0;
                for (int i = startIndex; i < startIndex + bufferCount; i++)
                {
                    if (buffer[i] == searchBytes[searchIndex])
                    {
                        searchIndex++;
                    }
                    else
                    {
                        i -= searchIndex;
                        searchIndex = 0;
                    }

                    if (searchBytes.Length == searchIndex)
                    {
                        return i - searchBytes.Length + 1;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Return subarray between startindex and this.bufferindex
        /// </summary>
        /// <param name="startIndex">from</param>
        /// <returns>bytes from startindex to this.bufferindex</returns>
        public byte[] SubBytes(int startIndex)
        {
            return SubBytes(startIndex, this.BufferBytesCount - startIndex);
        }

        /// <summary>
        /// Return subarray between startindex and this.bufferindex
        /// </summary>
        /// <param name="startIndex">from</param>
        /// <returns>bytes from startindex to this.bufferindex</returns>
        public byte[] SubBytes(int startIndex, int count)
        {
            lock (_Locker)
            {
                byte[] _buf = new byte[count];
                Buffer.BlockCopy(this.buffer, startIndex, _buf, 0, count);
                return _buf;
            }
        }

        /// <summary>
        /// Removes bytes from the bytearray, adding zeros at the end.
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="count"></param>
        public void Remove(int startIndex, int count)
        {
            lock (_Locker)
            {
                if (startIndex == 0 && count == this.BufferBytesCount)
                {
                    Clear();
                    return;
                }

                byte[] _buf = new byte[bufferSize];
                // Copy from start to cutting point
                if (startIndex > 0)
                {
                    Buffer.BlockCopy(this.buffer, 0, _buf, 0, startIndex);
                }

                Buffer.BlockCopy(this.buffer, startIndex + count, _buf, startIndex, bufferSize - (startIndex + count));

                // Copy back to the same buffer
                Buffer.BlockCopy(_buf, 0, this.buffer, 0, bufferSize);

                if ((this.bufferIndex - count) > -1)
                {
                    this.bufferIndex -= count;
                }
                else
                {
                    this.bufferIndex = -1;
                }
            }
        }

        public void Add(byte[] readBytes, int Count)
        {
            lock (_Locker)
            {
                if (Count > bufferSize)
                {
                    Buffer.BlockCopy(readBytes, Count - bufferSize, this.buffer, 0, bufferSize);
                    this.bufferIndex = bufferSize - 1;
                }
                else if ((Count + this.bufferIndex) < bufferSize)
                {
                    Buffer.BlockCopy(readBytes, 0, this.buffer, this.bufferIndex + 1, Count);
                    this.bufferIndex += Count;
                }
                else
                {
                    int RemoveCount = (Count + this.bufferIndex + 1) - bufferSize;

                    Buffer.BlockCopy(this.buffer, RemoveCount, this.buffer, 0, bufferSize - RemoveCount);
                    Buffer.BlockCopy(readBytes, 0, this.buffer, bufferSize - Count, Count);
                    this.bufferIndex = bufferSize - 1;
                }
            }
        }
    }
}
