using System;
using talribex.attributes;

namespace talribex.T_tools
{
    /// <summary>
    ///     Classe Args generica per i dati indicata per mandare parametri particolari in eventi. <br />-
    ///     Utile quando si hanno numerosi eventi diversi tra loro in classi diverse.<br />
    ///     Utilizza il passaggio in creazione dello stesso oggetto, e non viene utilizzata la Reflection
    /// </summary>
    /// <typeparam name="T">Dato in input che sarà poi disponibile nella lettura EventHandler</typeparam>
    /// 
    [UsedImplicitly]
    public class GenericDataArgs<T>: EventArgs
    {
        /// <summary>
        /// Set only by the constructor, so the value a handler reads is the one the sender passed
        /// in.
        /// </summary>
        [UsedImplicitly]
        public T Data { get; private set; }

        /// <summary>
        /// Costruttore
        /// </summary>
        /// 
        [UsedImplicitly]
        public GenericDataArgs(T data)
        {
            // For reference types this stores the caller's own reference. Later changes to that
            // object are seen by every handler.
            Data = data;
        }
    }




    /// <summary>
    ///     Classe Args generica per i dati indicata per mandare parametri particolari in eventi. <br />-
    ///     Utile quando si hanno numerosi eventi diversi tra loro in classi diverse.<br />
    ///     Utilizza il la Reflection, e non viene passato lo stesso oggetto.
    /// </summary>
    /// <typeparam name="T">Dato in input che sarà poi disponibile nella lettura EventHandler</typeparam>
    /// 
    [UsedImplicitly]
    public class GenericDataArgsAdvanced<T>: EventArgs
    {
        [UsedImplicitly]
        public T Data { get; private set; }

        /// <summary>
        /// Costruttore
        /// </summary>
        /// 
        /// <param name="arg">un insieme di parametri di input che vengono girati al costruttore dell'oggetto tramite la Reflection</param>
        /// 
        [UsedImplicitly]
        public GenericDataArgsAdvanced(params object[] arg)
        {
            try
            {
                // Activator picks the constructor of T that matches the run-time types of arg.
                // With no arguments this needs a public parameterless constructor.
                Data = (T)Activator.CreateInstance(typeof(T) , arg);
            }
            catch (MissingMethodException )
            {
                // Only a missing constructor is translated here. An exception thrown inside T's
                // constructor propagates unchanged.
                throw new Exception($"Non c'è il costruttore adatto per {typeof(T)}. Usare GenericDataArgs al posto di GenericDataArgsAdvanced");
            }
        }
    }
}
