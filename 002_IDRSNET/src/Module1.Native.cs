internal partial class Module1
{
	/// <summary>
	/// The native calls that the wrappers make, each over the native object that it is handed.
	/// </summary>
	internal static unsafe int GetTableColumnNumber(IDRS.CPageZoneTable* pTable) => pTable->GetColumnNumber();

	internal static unsafe void SetTableColumnNumber(IDRS.CPageZoneTable* pTable, int iValue) => pTable->SetColumnNumber(iValue);

	internal static unsafe int GetTableRowNumber(IDRS.CPageZoneTable* pTable) => pTable->GetRowNumber();

	internal static unsafe void SetTableRowNumber(IDRS.CPageZoneTable* pTable, int iValue) => pTable->SetRowNumber(iValue);

	internal static unsafe char* GetAlternativeSolution(IDRS.CPageTextElementAlternative* pAlternative) => pAlternative->GetSolution();

	internal static unsafe byte GetAlternativeConfidenceLevel(IDRS.CPageTextElementAlternative* pAlternative) => pAlternative->GetConfidenceLevel();

	internal static unsafe void SetAlternativeConfidenceLevel(IDRS.CPageTextElementAlternative* pAlternative, byte uiValue) => pAlternative->SetConfidenceLevel(uiValue);

	internal static unsafe int GetUseLinearization(IDRS.CPdfOutputParameters* pParameters) => pParameters->GetUseLinearization();

	internal static unsafe void SetUseLinearization(IDRS.CPdfOutputParameters* pParameters, int iValue) => pParameters->SetUseLinearization(iValue);

	internal static unsafe IDRS.CPdfOutputParameters.ePdfWritingMode GetWritingMode(IDRS.CPdfOutputParameters* pParameters) => pParameters->GetWritingMode();

	internal static unsafe void SetWritingMode(IDRS.CPdfOutputParameters* pParameters, IDRS.CPdfOutputParameters.ePdfWritingMode eValue) => pParameters->SetWritingMode(eValue);
}
