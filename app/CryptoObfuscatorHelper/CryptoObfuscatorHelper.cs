namespace CryptoObfuscatorHelper
{
   using System;

   /// <summary>
   /// Defines obfuscation rules. The value is a bit mask [bitwised enumeration].
   /// </summary>
   [Flags]
   internal enum RuleTarget
   {
      None= 0x00,
      Classes= 0x01,
      Fields= 0x02,
      Properties= 0x04,
      Methods= 0x08,
      Events= 0x10,
      Resources= 0x20,
      /// <summary>
      /// All is the union of the six target bits, so adding a target means extending this list too.
      /// </summary>
      All= Classes | Fields | Properties | Methods | Events | Resources,
   }

   /// <summary>
   /// Defines the rule type: obfuscate or not obfuscate.
   /// </summary>
   internal enum RuleType
   {
      DoNotObfuscate,
      Obfuscate,
   }

   /// <summary>
   /// Defines obfuscation members visibility rules. The value is a bit mask [bitwised enumeration].
   /// </summary>
   [Flags]
   internal enum RuleVisibility
   {
      None= 0x00,
      Public= 0x01,
      Private= 0x02,
      Protected= 0x04,
      Internal= 0x08,
      ProtectedInternal= 0x10,
      /// <summary>
      /// ProtectedInternal has its own bit rather than being Protected | Internal, so masks must
      /// name it explicitly.
      /// </summary>
      All= Public | Private | Protected | Internal | ProtectedInternal,
   }
}
