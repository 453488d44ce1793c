namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	#endregion

	/// <summary>
	/// Sort criteria for using an inspection plan in the response.
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService", TypeName = "InspectionPlanOrderByCriteria")]
	public class InspectionPlanSortCriteria : SortCriteria
	{
		/// <summary>
		/// Gets or sets the criteria type.
		/// </summary>
		/// <value> The criteria type. </value>
		[DataMember(Name = "criteriaType")]
		[XmlElement("criteriaType")]
		public InspectionPlanSortCriteriaType CriteriaType { get; set; }
	}
}
