using System;
using System.Collections;
using System.Linq;
using talribex.attributes;

namespace talribex.T_tools {
	/// <summary>
	/// Classe per la gestione di uno stream di bytes.
	/// È una coda che si può sempre scrivere, e da cui si possono estrarre in blocchi o lunghezze variabili.
	/// </summary>
	/// 
    [UsedImplicitly]
	public class ET_Buffer {
		/// <summary>
		/// Fixed-size ring. _startIndex is the next byte to read and _endIndex the next slot to
		/// write. Equal indices are read as empty (see Count).
		/// </summary>
		private readonly byte[] _buffer;
		private int _startIndex;
		private int _endIndex;
        
        /// <summary>
        /// Restituisce il byte all'indice richiesto.
        /// </summary>
        /// 
        /// <param name="index">Indice del byte richiesto</param>
        /// <returns>byte dell'indice richiesto</returns>
        /// 
        [UsedImplicitly]
		public byte this[int index] {
			get {
				if (index >= Count) {
					throw new ArgumentOutOfRangeException();
				}

				// Index is relative to the read position and wraps at the array end. Capacity 8,
				// start 6, index 3 gives slot 1.
				return _buffer[(_startIndex + index) % _buffer.Length];
			}
		}

        /// <summary>
        /// This is the backing array itself, in storage order, not the queue in read order. Writing
        /// through it changes the buffer.
        /// </summary>
        [UsedImplicitly]
		public byte[] AsArray => _buffer;

        /// <summary>
        /// Yields boxed bytes in read order, evaluated lazily. Changes to the buffer during
        /// enumeration are seen.
        /// </summary>
        [UsedImplicitly]
		public IEnumerable Bytes {
			get {
				for (int i = 0; i < Count; i++) {
					yield return _buffer[(_startIndex + i) % _buffer.Length];
				}
			}
		}

        /// <summary>
        /// Inddica quanti bytes sono disponibili nella coda.
        /// </summary>
        /// 
        /// <returns>la lunghezza disponibile nella coda</returns>
        /// 
        [UsedImplicitly]
		public int Count {
			get {
				if (_endIndex > _startIndex) {
					return _endIndex - _startIndex;
				}

				if (_endIndex < _startIndex) {
					// Wrapped case. Capacity 10, start 7, end 2 gives 10 - 7 + 2 = 5 bytes.
					return _buffer.Length - _startIndex + _endIndex;
				}

				return 0;
			}
		}

        /// <summary>
        /// Costruttore di base
        /// </summary>
        /// 
        /// <param name="capacity">lunghezza in bytes della coda.</param>
        /// 
        [UsedImplicitly]
		public ET_Buffer(int capacity) {
			// Capacity is fixed. Writes never grow the array and throw instead when they would
			// exceed it.
			_buffer = new byte[capacity];
		}

        /// <summary>
        /// Controlla se nella coda esiste almeno un occorrenza del dato richiesto.
        /// </summary>        
        /// 
        /// <param name="data"> Dato da controllare.</param>
        /// <returns> <c>TRUE</c> se ha almeno un occorrenza del dato indicato.</returns>
        /// 
        [UsedImplicitly]
		public bool Contains (byte data) {
            // Copies the queue with keepData true, so nothing is consumed.
            return ReadAvailable(true).Contains(data);
		} 
	

        /// <summary>
        /// Scrive nel buffer 1 byte.
        /// </summary>
        ///
        /// <exception cref="Exception"> La funzione non può scrivere nel nuovo buffer la rigna.</exception>
        /// 
        /// <param name="data">Il byte da scrivere nel buffer.</param>
        /// 
        [UsedImplicitly]
		public void Write (byte data) {
			if (Count + 1 >= _buffer.Length) {
				throw new Exception (@"Buffer overflow");
			}

			_buffer[_endIndex] = data;

			// Wrap the write position back to slot 0 after the last slot.
			if (++_endIndex == _buffer.Length) {
				_endIndex = 0;
			}
		}

        /// <summary>
        /// Scrive all'interno del buffer una sequenza di bytes.
        /// </summary>
        ///
        /// <exception cref="Exception"> La funzione non può scrivere nel nuovo buffer la rigna.</exception>
        /// 
        /// <param name="arrayBytes">I bytes da scrivere nella coda.</param>
        /// 
        [UsedImplicitly]
        public void Write (byte[] arrayBytes) {
			if (Count + arrayBytes.Length >= _buffer.Length) {
				throw new Exception (@"Buffer overflow");
			}

			// Split copy when the data reaches the array end. Capacity 10, end 7, 5 bytes: 3 go to
			// slots 7..9, 2 go to slots 0..1, and end becomes 2. An exact fit gives second 0 and
			// end 0.
			if (_endIndex + arrayBytes.Length >= _buffer.Length) {
				int first = _buffer.Length - _endIndex;
				int second = arrayBytes.Length - first;
				Array.Copy (arrayBytes, 0, _buffer, _endIndex, first);
				Array.Copy (arrayBytes, first , _buffer, 0, second);

				_endIndex = second;
			} else {
				Array.Copy (arrayBytes, 0, _buffer, _endIndex, arrayBytes.Length);
				_endIndex += arrayBytes.Length;
			}
		}

        /// <summary>
        ///  Scrive all'interno del buffer una sequenza di bytes per un dato numero specificato di bytes.
        /// </summary>
        ///
        /// <exception cref="Exception"> La funzione non può scrivere nel nuovo buffer la rigna.</exception>
        /// 
        /// <param name="arrayBytes">I bytes da scrivere nella coda.</param>
        /// <param name="length">numero di bytes da scrivere.</param>
        [UsedImplicitly]
        public void Write (byte[] arrayBytes, int length) {
			// length must not exceed arrayBytes.Length, otherwise Array.Copy throws
			// ArgumentException.
			if (Count + length >= _buffer.Length) {
				throw new Exception (@"Buffer overflow");
			}

			if (_endIndex + length >= _buffer.Length) {
				int first = _buffer.Length - _endIndex;
				int second = length - first;
				Array.Copy (arrayBytes, 0, _buffer, _endIndex, first);
                Array.Copy (arrayBytes, first, _buffer, 0, second );
				_endIndex = second;
            } else {
				Array.Copy (arrayBytes, 0, _buffer, _endIndex, length);
				_endIndex += length;
			}
		}


        /// <summary>
        ///  Legge dalla coda i primi bytes fornendo un vettore.
        ///  Se il numero richiesto è maggiore o uguale a quello disponibile, il buffer viene cancellato e restituito il completo.
        /// </summary>
        /// <param name="len">lunghezza in bytes da leggere nella coda.</param>
        /// <param name="keepData"> <c>TRUE</c> per mantene il dato nel buffer. Default: <c>FALSE</c>.</param>
        /// 
        /// <returns>un vettore di bytes delle lunghezze specificate.</returns>
        ///
        [UsedImplicitly]
        public byte[] Read (int len, bool keepData = false) {
			// Requests beyond Count are clamped. An empty queue returns a zero-length array.
			if (len > Count) {
				len = Count;
			}

			byte[] result = new byte[len];

			// Contiguous only when the read stops before the array end. Ending exactly at the end
			// takes the split path with second 0, so start wraps to 0.
			if (_startIndex + len < _buffer.Length) {
				Array.Copy (_buffer, _startIndex, result, 0, len);
				if (!keepData) {
					_startIndex += len;
				}

                return result;
			}

			int first = _buffer.Length - _startIndex;
			int second = len - first;
			Array.Copy (_buffer, _startIndex, result, 0, first);
			Array.Copy (_buffer, 0, result, first, second);
			if (!keepData) {
				_startIndex = second;
			}

            return result;
		}


        /// <summary>
        /// Legge tutti i dati presenti nella cosa.
        /// </summary>
        /// 
        /// <param name="keepData"> <c>TRUE</c> per mantene il dato nel buffer. Default: <c>FALSE</c>.</param>
        /// 
        /// <returns></returns>
        /// 
        [UsedImplicitly]
        public byte[] ReadAvailable(bool keepData = false) {
			// Same logic as Read(Count). Count is re-evaluated at each use but does not change
			// until _startIndex moves.
			byte[] result = new byte[Count];

			if (_startIndex + Count < _buffer.Length) {
				Array.Copy (_buffer, _startIndex, result, 0, Count);
				if (!keepData) {
					_startIndex += Count;
				}

				return result;
			}

			int first = _buffer.Length - _startIndex;
			int second = Count - first;
			Array.Copy (_buffer, _startIndex, result, 0, first);
			Array.Copy (_buffer, 0, result, first, second);
			if (!keepData) {
				_startIndex = second;
			}

			return result;
		}

        /// <summary>
        /// cancella il numero di bytes fornito dalla coda da dove viene letta.
        /// </summary>
        /// <param name="len"></param>
        /// 
        [UsedImplicitly]
        public void Delete (int len) {
			// Clamped like Read. Only the read position moves; the bytes stay in the array.
			if (len > Count) {
				len = Count;
			}

			if (_startIndex + len < _buffer.Length) {
				_startIndex += len;
				return;
			}

			int second = len - (_buffer.Length - _startIndex);
			_startIndex = second;
		}

        /// <summary>
        /// Pulisce il buffer (metodo soft : solo i numeri senza cancellare i dati contenuti).
        /// </summary>
        ///
        [UsedImplicitly]
        public void Clear() {
			// Resets positions only. Old bytes remain visible through AsArray and RawData.
			_startIndex = _endIndex = 0;
		}

        /// <summary>
        /// Estrae da dentro la coda i dati fino alla prima occorrenza del dato target.
        /// </summary>
        /// 
        /// <param name="target">dato da cercare</param>
        /// <param name="keepData"> <c>TRUE</c> per mantene il dato nel buffer. Default: <c>FALSE</c>.</param>
        /// 
        /// <returns>il byte[] che contiene il testo richiesto, oppure <c>NULL</c> se il dato non esiste nel buffer.</returns>
        /// 
        [UsedImplicitly]
        public byte[] ReadUntilFirstOccurrence ( byte target , bool keepData = false ) {
			// The length returned includes the target byte itself. Queue 'a','b','\n','c' with
			// target '\n' gives len 3.
			int len = -1;

			// vuoto non faccio nulla
			if (Count == 0) {
				return null;
			}

            // iniziamo cercando da quando startIndex è minore di endIndex, ossia coda non dall'inizio.
            // restituisce una lunghezza indicando come positiva la lunghezza per come è stato reso disponibile il buffer
            if ( _startIndex < _endIndex ) {
                for ( int i = _startIndex; i < _endIndex; i++ )
                {
                    if ( _buffer[ i ] != target ) continue;

                    len = i - _startIndex + 1;
                    break;
                }
            }
            
            // caso inverso
            else if ( _endIndex < _startIndex) {
                // first = -1 marks a hit in the tail segment, so the head is not searched.
                // Otherwise first becomes the tail length and offsets head hits. Capacity 10,
                // start 8, end 3, hit at slot 1 gives 2 + 1 + 1 = 4.
                int first = 0;

                for (int i = _startIndex; i < _buffer.Length; i++) {
					if (_buffer[i] != target) continue;

					len = i - _startIndex + 1;
                    first = -1;
					break;
				}


                if (first == 0) {
                    first = _buffer.Length - _startIndex;
                    for (int i = 0; i < _endIndex; i++)
                    {
						if (_buffer[i] != target) continue;
						len = first + i + 1;
						break;
					}
                }
            }

            // Null when empty or when the target is absent. Reading through Read makes keepData
            // behave the same as there.
            return len <= 0 ? null : Read(len , keepData);
		}

        /// <summary>
        /// Restituisce proprietà raw interno dell'oggetto per utilizzare il buffer come fosse un array normale.
        /// </summary>
        public byte[] RawData => _buffer;
    }
}
