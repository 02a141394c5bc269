using System;

namespace talribex.personal.hardware.Protocol
{	
	/// <summary>
	/// A command frame that is built once when the request is created.
	/// </summary>
	class Request
	{
		internal Request(Enum_commandCode command, Enum_parameterCode param, object arg)
		{
			this.Command = command;
			this.ParameterCode = param;
			var d = Protocol.CreateCommandData(command, param, arg);
			// The frame is built in the constructor, so invalid parameter values throw here.
			this.Sequence = Protocol.CreateFrame((byte)command,d);
		}
		
		/// <summary>
        /// Get/Set the command
       	/// </summary>
		internal Enum_commandCode Command { get; private set; }
		
		/// <summary>
        /// Get/Set the parameter the request is made for
       	/// </summary>
		internal Enum_parameterCode ParameterCode{ get; private set; }
		
		/// <summary>
        /// Get/Set the Object returned as answer
       	/// </summary>
		public object DataObj { get; private set; }
		
		/// <summary>
        /// Get/Set the frame sent to the device
       	/// </summary>
		internal byte[] Sequence { get; private set; }
		
	}
}
