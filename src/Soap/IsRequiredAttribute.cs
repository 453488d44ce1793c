using System;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	/// <summary>
	/// Indicates that a field or property is mandatory. 
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)] 
	public class IsRequiredAttribute : Attribute
	{
	}
}
