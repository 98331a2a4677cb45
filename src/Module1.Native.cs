internal partial class Module1
{
	/// <summary>
	/// The native calls that the wrappers make, each over the native object that it is handed.
	/// </summary>
	internal static unsafe int GetTableColumnNumber(IDRS.CPageZoneTable* pTable) => pTable->GetColumnNumber();

	/// <summary>
	/// Each call dereferences the pointer it is handed, so the pointer must refer to a live native
	/// object. Values pass straight through with no range check, so a negative row or column number
	/// reaches the native table as given.
	/// </summary>
	internal static unsafe void SetTableColumnNumber(IDRS.CPageZoneTable* pTable, int iValue) => pTable->SetColumnNumber(iValue);

	internal static unsafe int GetTableRowNumber(IDRS.CPageZoneTable* pTable) => pTable->GetRowNumber();

	internal static unsafe void SetTableRowNumber(IDRS.CPageZoneTable* pTable, int iValue) => pTable->SetRowNumber(iValue);

	/// <summary>
	/// Returns the native alternative's own zero-terminated wide string pointer.
	/// ConversionUtils.ConvertIdrsCWstrToString turns it into a managed string, and only while the
	/// alternative is still alive.
	/// </summary>
	internal static unsafe char* GetAlternativeSolution(IDRS.CPageTextElementAlternative* pAlternative) => pAlternative->GetSolution();

	internal static unsafe byte GetAlternativeConfidenceLevel(IDRS.CPageTextElementAlternative* pAlternative) => pAlternative->GetConfidenceLevel();

	internal static unsafe void SetAlternativeConfidenceLevel(IDRS.CPageTextElementAlternative* pAlternative, byte uiValue) => pAlternative->SetConfidenceLevel(uiValue);

	/// <summary>
	/// Linearization travels as an int in both directions, not a bool, so any conversion to or from
	/// a flag happens in the caller.
	/// </summary>
	internal static unsafe int GetUseLinearization(IDRS.CPdfOutputParameters* pParameters) => pParameters->GetUseLinearization();

	internal static unsafe void SetUseLinearization(IDRS.CPdfOutputParameters* pParameters, int iValue) => pParameters->SetUseLinearization(iValue);

	/// <summary>
	/// The writing mode is the native ePdfWritingMode itself, handed over unconverted.
	/// </summary>
	internal static unsafe IDRS.CPdfOutputParameters.ePdfWritingMode GetWritingMode(IDRS.CPdfOutputParameters* pParameters) => pParameters->GetWritingMode();

	internal static unsafe void SetWritingMode(IDRS.CPdfOutputParameters* pParameters, IDRS.CPdfOutputParameters.ePdfWritingMode eValue) => pParameters->SetWritingMode(eValue);

	internal static unsafe uint GetAttachmentCount(IDRS.CAttachmentsList* pList) => pList->GetCount();

	/// <summary>
	/// Indexes and counts are unsigned here, so a caller holding an int index must cast it before
	/// calling.
	/// </summary>
	internal static unsafe void RemoveAttachmentAt(IDRS.CAttachmentsList* pList, uint uiIndex) => pList->RemoveAt(uiIndex);

	internal static unsafe void RemoveAllAttachments(IDRS.CAttachmentsList* pList) => pList->RemoveAll();

	internal static unsafe IDRS.CPdfCustomMetadataResource.ePdfCustomMetadataResourceType GetMetadataResourceType(IDRS.CPdfCustomMetadataResource* pResource) => pResource->GetResourceType();

	/// <summary>
	/// The container name comes back as a narrow zero-terminated string, unlike the wide solution
	/// above. Convert it with ConversionUtils.ConvertIdrsCstrToString.
	/// </summary>
	internal static unsafe sbyte* GetContainerName(IDRS.CPdfCustomMetadataContainer* pContainer) => pContainer->GetName();

	/// <summary>
	/// The property list follows the attachment list's pattern: an unsigned count, removal by
	/// unsigned index, and a RemoveAll that empties the list in one native call.
	/// </summary>
	internal static unsafe uint GetPropertyListCount(IDRS.CPdfCustomMetadataPropertyList* pList) => pList->GetCount();

	internal static unsafe void RemovePropertyAt(IDRS.CPdfCustomMetadataPropertyList* pList, uint uiIndex) => pList->RemoveAt(uiIndex);

	internal static unsafe void RemoveAllProperties(IDRS.CPdfCustomMetadataPropertyList* pList) => pList->RemoveAll();
}
