using System;

namespace talribex.T_tools {
    /// <summary>
    /// Classe di supporto per alcune funzioni specifiche
    /// </summary>
    /// 
    public static class TUtils {
        /// <summary>
        /// Elimina e setta a NULL una referenza di un oggetto.
        /// <example> TUtils.Desctroy(ref object)</example>
        /// </summary>
        /// 
        /// <typeparam Name="T">Tipo dell'oggetto da cancellare</typeparam>
        /// 
        /// <param Name="item">riferimento all'oggetto</param>
        /// 
		public static void Destroy<T> ( ref T item ) {
			// A null reference is left alone, with no dispose and no assignment.
			if (ReferenceEquals ( item , null )) {
				return;
			}

			if (item is IDisposable disposable) {
				// Only the caller's variable is reset to default. Other references to the same
				// object still point to the disposed instance.
				disposable.Dispose ();
			}
			item = default (T);
		}

        /// <summary>
        ///  Restituisce esattamente il valore di enum come se fosse detto a voce
        /// </summary>
        /// 
        /// <param name="enumValue"></param>
        /// <returns></returns>
        /// 
		public static string EnumToReadableString ( Enum enumValue )
		{
			// "MY_VALUE" becomes "my value". ToLower uses the current culture.
			return enumValue.ToString ().ToLower ().Replace ( "_" , " " );
		}

        /// <summary>
        /// Utilizzare per cancellare la totalità degli eventhandler senza sapere quanti siano.
        /// </summary>
        /// 
        /// <param name="eventToClear">Evento che deve essere cancellato</param>
        /// 
        /// <typeparam name="T">Evento tipizzato, <i>tipo generico</i></typeparam>
        /// 
        public static void ClearEventHandler<T> ( ref T eventToClear ) {
            // Compares T's base type with EventHandler's base type, MulticastDelegate. Any other T
            // is left unchanged.
            if (typeof(T).BaseType == typeof(EventHandler).BaseType) {
                // Removing a delegate's own invocation list from itself yields null, which leaves
                // the event with no handlers.
                eventToClear = (T) (object) Delegate.RemoveAll ( (Delegate) (object) eventToClear , (Delegate) (object) eventToClear );
            }
        }
    }
}
