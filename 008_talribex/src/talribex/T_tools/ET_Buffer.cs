/*
 * Keeps a fixed-size circular byte buffer in which _startIndex marks the oldest unread byte and
 * _endIndex the slot for the next write. Writes advance _endIndex and reads or deletes advance
 * _startIndex, both wrapping to slot 0 at the array end. Equal indices mean empty, so writes are
 * refused once the buffer would hold Length bytes, and at most Length - 1 bytes are ever stored.
 * Read, ReadAvailable and the search methods copy bytes out in oldest-first order across the wrap
 * point, and the keep flags let callers peek without consuming.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;

namespace talribex.T_tools {
    public class ET_Buffer {
        /// <summary>
        /// Backing store whose size is fixed by the constructor; one slot always stays free so that
        /// full and empty differ.
        /// </summary>
        private readonly byte[] _buffer;
        private int _startIndex;
        private int _endIndex;

        public ET_Buffer(int capacity) {
            _buffer = new byte[capacity];
        }

        /// <summary>
        /// Both properties return the backing array itself in storage order, not the unread bytes
        /// in read order.
        /// </summary>
        public byte[] AsArray => _buffer;

        public byte[] RawData => _buffer;

        /// <summary>
        /// Yields the unread bytes oldest first, wrapping with modulo; items come out as boxed
        /// objects because the enumerable is non-generic.
        /// </summary>
        public IEnumerable Bytes {
            get {
                for(int i = 0; i < Count; i++) {
                    yield return this._buffer[(_startIndex + i) % this._buffer.Length];
                }
            }
        }

        public int Count {
            get {
                if(_endIndex > _startIndex) { return _endIndex - _startIndex; }

                // When the data wraps, the tail and head parts are added: capacity 8, start 6, end
                // 2 gives 8 - 6 + 2 = 4 bytes (slots 6, 7, 0, 1).
                return _endIndex < _startIndex ? _buffer.Length - _startIndex + _endIndex : 0;
            }
        }

        public byte this[Int32 index] {
            get {
                if(index >= Count) {
                    throw new ArgumentOutOfRangeException(string.Format(BelnoVio.IconSite.FreeDatabase(147), index, Count - 1));
                }

                // Index 0 is the oldest byte: capacity 8, start 6, index 3 maps to slot (6 + 3) %
                // 8 = 1.
                return _buffer[(_startIndex + index) % _buffer.Length];
            }
        }

        [DebuggerHidden]
        public void Clear() => _startIndex = _endIndex = 0;

        [DebuggerHidden]
        public bool Contains(byte data) {
            // Copies all unread bytes with keepData set, so the search consumes nothing.
            return this.ReadAvailable(true).Contains(data);
        }

        [DebuggerHidden]
        public void Delete(int len) {
            if(len > this.Count) { len = this.Count; }
            if(this._startIndex + len < _buffer.Length) {
                this._startIndex += len;
                return;
            }

            // Wrapping case: capacity 8, start 6, len 4 gives 4 - (8 - 6) = 2; len reaching
            // exactly the array end gives 0.
            this._startIndex = len - (this._buffer.Length - this._startIndex);
        }

        [DebuggerHidden]
        public bool DeleteUntilFirstOccurrence(byte target, bool keeptarget, out byte[] trash) {
            int index = -1;

            if(this.Count == 0) {
                trash = null;
                return false;
            }
            if(this._startIndex < _endIndex) {
                for(int i = _startIndex; i < _endIndex; i++) {
                    if(_buffer[i] == target) {
                        index = i - _startIndex;
                        break;
                    }
                }
            } else if(this._endIndex < _startIndex) {
                int startToEnd = 0;

                for(int i = _startIndex; i < _buffer.Length; i++) {
                    if(_buffer[i] == target) {
                        index = i - _startIndex;
                        startToEnd = -1;
                        break;
                    }
                }
                if(startToEnd == 0) {
                    startToEnd = _buffer.Length - _startIndex;

                    for(int i = 0; i < _endIndex; i++) {
                        if(_buffer[i] == target) {
                            // Example: capacity 8, start 6, target in slot 1 gives offset 2 + 1 =
                            // 3.
                            index = startToEnd + i;
                            break;
                        }
                    }
                }
            }
            if(index >= 0) {
                // With offset 3, keeptarget reads 3 bytes and leaves the target next to read;
                // otherwise 4 bytes are read, target included.
                trash = this.Read(keeptarget ? index : index + 1);
                return true;
            }

            trash = ReadAvailable();
            return false;
        }

        [DebuggerHidden]
        public byte[] Read(int len, bool keepData = false) {
            if(len > this.Count) { len = this.Count; }

            byte[] data = new byte[len];

            if(_startIndex + len < _buffer.Length) {
                // Array.Copy(source, source index, destination, destination index, length)
                Array.Copy(this._buffer, this._startIndex, data, 0, len);
                if(!keepData) { _startIndex += len; }

                return data;
            }

            // dif is the run from start to the array end and loopfrom0 the rest from slot 0:
            // capacity 8, start 6, len 4 gives 2 + 2 and a new start of 2.
            int dif = _buffer.Length - this._startIndex;
            int loopfrom0 = len - dif;

            Array.Copy(this._buffer, this._startIndex, data, 0, dif);
            Array.Copy(this._buffer, 0, data, dif, loopfrom0);

            if(!keepData) { this._startIndex = loopfrom0; }

            return data;
        }

        [DebuggerHidden]
        public byte[] ReadAvailable(bool keepData = false) {
            var data = new byte[this.Count];

            if(this._startIndex + this.Count < this._buffer.Length) {
                // Array.Copy(source, source index, destination, destination index, length)
                Array.Copy(this._buffer, this._startIndex, data, 0, this.Count);
                if(!keepData) { this._startIndex += this.Count; }

                return data;
            }

            int dif = this._buffer.Length - this._startIndex;
            int loopfrom0 = this.Count - dif;

            Array.Copy(this._buffer, this._startIndex, data, 0, dif);
            Array.Copy(this._buffer, 0, data, dif, loopfrom0);

            if(!keepData) { this._startIndex = loopfrom0; }

            return data;
        }

        [DebuggerHidden]
        public byte[] ReadUntilFirstOccurrence(byte target, bool keepData = false) {
            int index = -1;

            if(this.Count == 0) { return null; }

            if(this._startIndex < this._endIndex) {
                for(int i = this._startIndex; i < this._endIndex; i++) {
                    if(this._buffer[i] == target) {
                        index = i - this._startIndex + 1;
                        break;
                    }
                }
            } else if(this._endIndex < this._startIndex) {
                int startToEnd = 0;

                for(int i = this._startIndex; i < this._buffer.Length; i++) {
                    if(this._buffer[i] == target) {
                        index = i - this._startIndex + 1;
                        startToEnd = -1;
                        break;
                    }
                }
                if(startToEnd == 0) {
                    startToEnd = this._buffer.Length - this._startIndex;
                    for(int i = 0; i < this._endIndex; i++) {
                        if(this._buffer[i] == target) {
                            index = startToEnd + i + 1;
                            break;
                        }
                    }
                }
            }
            if(index <= 0) { return null; }

            return this.Read(index, keepData);
        }

        [DebuggerHidden]
        public void Write(byte data) {
            if(this.Count + 1 >= this._buffer.Length) {
                throw new OverflowException(string.Format(BelnoVio.IconSite.FreeDatabase(232), this._buffer.Length - 1));
            }

            this._buffer[_endIndex] = data;

            this._endIndex = ++this._endIndex;

            if(this._endIndex == this._buffer.Length) { this._endIndex = 0; }
        }

        [DebuggerHidden]
        public void Write(byte[] arrayBytes) {
            if(this.Count + arrayBytes.Length >= this._buffer.Length) {
                throw new OverflowException(string.Format(BelnoVio.IconSite.FreeDatabase(232), this._buffer.Length - 1));
            }

            if(this._endIndex + arrayBytes.Length >= this._buffer.Length) {
                int overflow = this._buffer.Length - this._endIndex;
                int firstWrite = arrayBytes.Length - overflow;

                Array.Copy(arrayBytes, 0, _buffer, this._endIndex, overflow);
                Array.Copy(arrayBytes, overflow, _buffer, 0, firstWrite);
                this._endIndex = firstWrite;
            } else {
                Array.Copy(arrayBytes, 0, _buffer, this._endIndex, arrayBytes.Length);
                this._endIndex += arrayBytes.Length;
            }
        }

        [DebuggerHidden]
        public void Write(byte[] arrayBytes, int length) {
            if(this.Count + length >= _buffer.Length) {
                throw new OverflowException(string.Format(BelnoVio.IconSite.FreeDatabase(232), this._buffer.Length - 1));
            }

            if(this._endIndex + length >= this._buffer.Length) {
                int overflow = _buffer.Length - this._endIndex;
                int firstWrite = length - overflow;

                Array.Copy(arrayBytes, 0, _buffer, this._endIndex, overflow);
                Array.Copy(arrayBytes, overflow, _buffer, 0, firstWrite);
                this._endIndex = firstWrite;
            } else {
                Array.Copy(arrayBytes, 0, _buffer, this._endIndex, length);
                this._endIndex += length;
            }
        }
    }
}
