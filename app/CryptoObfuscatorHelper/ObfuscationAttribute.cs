using System;

namespace CryptoObfuscatorHelper
{
    /// <summary>
    ///     Simple attribute class for code obfuscation control.
    /// </summary>
    /// 
    [Obfuscation]
    [AttributeUsage(AttributeTargets.Assembly
            | AttributeTargets.Class
            | AttributeTargets.Struct
            | AttributeTargets.Enum
            | AttributeTargets.Method
            | AttributeTargets.Property
            | AttributeTargets.Field
            | AttributeTargets.Event
            | AttributeTargets.Interface
            | AttributeTargets.Parameter
            | AttributeTargets.Delegate,
        AllowMultiple = true, Inherited = false)]
    class ObfuscationAttribute : Attribute
    {
        #region constructor 

        public ObfuscationAttribute() {}

        #endregion constructor 

        #region properties

        public bool Exclude
        {
            get { return _exclude; }
            set { _exclude = value; }
        }

        public string Feature
        {
            get { return _feature; }
            set { _feature = value; }
        }

        public bool ApplyToMembers
        {
            get { return _applyToMembers; }
            set { _applyToMembers = value; }
        }

        public bool StripAfterObfuscation
        {
            get { return _strip; }
            set { _strip = value; }
        }

        #endregion properties

        #region attributes

        /// <summary>
        /// Changing these defaults changes the meaning of every bare use of the attribute, such as
        /// the one on PasswordScore.
        /// </summary>
        private bool _applyToMembers = true;
        private bool _exclude = true;
        private string _feature = "default";
        private bool _strip = true;

        #endregion attributes
    }
}
