/*
 * Keeps received bytes in one fixed 460800-byte array, filled from index 0 up to bufferIndex,
 * where -1 means empty. Add appends and, once the array is full, drops the oldest bytes so the
 * newest stay. IndexOf finds a byte pattern, SubBytes copies a range out, and Remove cuts a range
 * and shifts the rest down. Each member that touches the array takes _Locker, which is static, so
 * all instances share one lock.
 */
using System;
using System.Linq;

namespace CommonCode
{
    public class ByteBuffer
    {
        readonly static object _Locker = new object();
        const int bufferSize = 460800;

        byte[] buffer;
        /// <summary>
        /// Index of the last valid byte, not a count; BufferBytesCount adds one to it.
        /// </summary>
        int bufferIndex = -1;
        /// <summary>Construct</summary>
     public ByteBuffer()
     {
       Clear();
     }

     public void Clear()
     {
       lock (_Locker)
       {
        buffer = new byte[bufferSize];
        bufferIndex = -1;
       }
     }

     public int BufferSize
     {
        get
        {
          int bufferSizeR = 0;
          lock (_Locker)
          {
            bufferSizeR=bufferSize;
          }
          return bufferSizeR;
        }
     }
     public int BufferBytesCount
     {
        get
        {
          int bufferBytesCountR = 0;
          lock (_Locker)
          {
            bufferBytesCountR=bufferIndex+1;
          }
          return bufferBytesCountR;
        }
     }


     public int IndexOf(byte[] searchBytes, int startIndex)
     {
        return IndexOf(buffer, searchBytes, startIndex, BufferBytesCount-startIndex);
     }

     public int IndexOf(byte[] searchBytes, int startIndex, int count)
     {
        return IndexOf(buffer, searchBytes, startIndex, count);
     }

     private int IndexOf(byte[] buffer, byte[] searchBytes, int startIndex, int bufferCount)
     {
        lock (_Locker)
        {
          // A startIndex of -1, the result of a failed search, gives -1 again, so one search's
          // result can be passed straight into the next.
          if (startIndex == -1)
          {
            return -1;
          }
          int matched = 0;
          for (int i = startIndex; i < startIndex + bufferCount; i++)
          {
            if (buffer[i] == searchBytes[matched])
              matched++;
            else
            {
              // On a mismatch the scan steps back over the partial match, and the loop's i++
              // restarts one byte after where that match began. For example, with data A A B and
              // pattern A B, the mismatch at index 1 steps back to 0, the next pass retries index
              // 1 and matches, and the result is 2 - 2 + 1 = 1.
              i -= matched;
              matched = 0;
            }
            if (searchBytes.Length == matched)
            {
              // Returns the index of the match's first byte; a match must end inside the searched
              // window.
              return i - searchBytes.Length + 1;
            }
          }
          return -1;
        }
     }


     public byte[] SubBytes(int startIndex)
     {
        return SubBytes(startIndex, BufferBytesCount - startIndex);
     }

     public byte[] SubBytes(int startIndex, int count)
     {

        lock (_Locker)
        {
         var result = new byte[count];
         System.Buffer.BlockCopy(buffer, startIndex, result, 0, count);

         return result;
        }
     }
     /// <summary>Remove part of the buffer from startIndex with count length</summary>
     public void Remove(int startIndex, int count)
     {
        lock (_Locker)
        {
            // Removing all the valid data from index 0 goes through Clear, which takes the same
            // lock again; C# locks are reentrant.
            if (startIndex == 0 && count == BufferBytesCount)
            {
                Clear();
            }
            else
            {
                byte[] tempBytBuf = new byte[bufferSize];
                if (startIndex > 0)
                {
                    System.Buffer.BlockCopy(buffer, 0, tempBytBuf, 0, startIndex);
                }

                // The tail after the cut moves down to startIndex, and the last count bytes of the
                // copy stay zero. For example, with 10 bytes held, Remove(2, 3) moves bytes 5
                // onward to index 2 and leaves 7 bytes.
                System.Buffer.BlockCopy(buffer, startIndex + count,
                    tempBytBuf, startIndex, bufferSize - (startIndex + count));

                System.Buffer.BlockCopy(tempBytBuf, 0, buffer, 0, bufferSize);

                // Update bufferIndex if count bytes has been removed.
                if (bufferIndex - count > -1)
                {
                    bufferIndex -= count;
                }
                else
                {
                    bufferIndex = -1;
                }
            }
        }
     }

     public void Add(byte[] readBytes, int Count)
     {
        lock (_Locker)
        {
            #region Write to buffer

            // When one call brings more bytes than the array holds, only the last bufferSize bytes
            // are kept, and the buffer ends full.
            if (Count > bufferSize)
            {
                System.Buffer.BlockCopy(readBytes, (Count - bufferSize),
                    buffer, 0, bufferSize);

                bufferIndex = bufferSize - 1;
            }
            else
            {
                // Appends while the new last index, bufferIndex + Count, is still inside the
                // array.
                if ((Count + bufferIndex) < bufferSize)
                {
                    System.Buffer.BlockCopy(readBytes, 0, buffer, bufferIndex + 1, Count);
                    bufferIndex += Count;
                }
                else
                {
                    // temp is the number of old bytes that must go. For example, with 460000 bytes
                    // held (index 459999) and Count 1000, temp = 461000 - 460800 = 200. The first
                    // 200 bytes are dropped, the rest move to 0, and the new bytes fill the last
                    // 1000 places.
                    int temp = (Count + bufferIndex + 1) - bufferSize;

                    System.Buffer.BlockCopy(buffer, temp, buffer, 0, (bufferSize - temp));

                    System.Buffer.BlockCopy(readBytes, 0, buffer, (bufferSize - Count), Count);

                    bufferIndex = bufferSize - 1;
                }
            }
            #endregion

        }
     }
   }
}
