namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	/// <summary>
	/// Contains rest specific optional paramters and <see cref="CmmService"/> methods arguments.
	/// </summary>
	public class OpenDesignerCriteria : Criteria
	{
	}
}
