using System;
using CALBEREL.Atlas.Resource;


namespace CALBEREL.GUI.Web.ConfigurationLicense
{
	/// <summary>
	/// Properties for accessing resources by ID
	/// </summary>
	public sealed class ResX
	{
		/// <summary>
		/// ID: 'ids_CtrlLicenseAddPackage_CtrlDetailHeader_Title'            <br />
		/// Value: 'Add more license packages'.
		/// </summary>
		public static String Ids_CtrlLicenseAddPackage_CtrlDetailHeader_Title
		{
			// Every string getter passes the same section name, "WebConfigurationLicense", as its
			// first argument. Renaming that section, or moving these keys to another one, has to
			// be done in every accessor of this class at once. The key is looked up again on each
			// read, and nothing is cached here.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicenseAddPackage_CtrlDetailHeader_Title"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseAddPackage_CtrlDetailHeader_Title', value: 'Add more license packages'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseAddPackage_CtrlDetailHeader_TitleObj
		{
			// The Obj variants return a new ATResourceString on every access. It carries the
			// section and key rather than text that was already looked up, so callers get a
			// separate instance each time.
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseAddPackage_CtrlDetailHeader_Title"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseAddPackage_CtrlDetailHeader_Description'            <br />
		/// Value: 'Here you can enter new license packages.'.
		/// </summary>
		public static String Ids_CtrlLicenseAddPackage_CtrlDetailHeader_Description
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicenseAddPackage_CtrlDetailHeader_Description"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseAddPackage_CtrlDetailHeader_Description', value: 'Here you can enter new license packages.'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseAddPackage_CtrlDetailHeader_DescriptionObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseAddPackage_CtrlDetailHeader_Description"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseAddPackage_RadPanelItemImport_Text'            <br />
		/// Value: 'Import license package'.
		/// </summary>
		public static String Ids_CtrlLicenseAddPackage_RadPanelItemImport_Text
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicenseAddPackage_RadPanelItemImport_Text"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseAddPackage_RadPanelItemImport_Text', value: 'Import license package'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseAddPackage_RadPanelItemImport_TextObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseAddPackage_RadPanelItemImport_Text"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseAddPackage_RadPanelItemOlive_Text'            <br />
		/// Value: 'Provide package for subsequent import'.
		/// </summary>
		public static String Ids_CtrlLicenseAddPackage_RadPanelItemOlive_Text
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicenseAddPackage_RadPanelItemOlive_Text"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseAddPackage_RadPanelItemOlive_Text', value: 'Provide package for subsequent import'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseAddPackage_RadPanelItemOlive_TextObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseAddPackage_RadPanelItemOlive_Text"); }
		}
		
		/// <summary>
		/// ID: 'ids_ButtonImport'            <br />
		/// Value: 'Import'.
		/// </summary>
		public static String Ids_ButtonImport
		{
			// The button keys here are generic (Import, Back, Cancel, Save, Edit, Okay), but they
			// still live in this section. Changing their text in this section leaves buttons with
			// the same name in other sections as they were.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ButtonImport"); }
		}
		
		/// <summary>
		/// ID: 'ids_ButtonImport', value: 'Import'
		/// </summary>
		public static ATResourceString Ids_ButtonImportObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ButtonImport"); }
		}
		
		/// <summary>
		/// ID: 'ids_ButtonBack'            <br />
		/// Value: 'Back'.
		/// </summary>
		public static String Ids_ButtonBack
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ButtonBack"); }
		}
		
		/// <summary>
		/// ID: 'ids_ButtonBack', value: 'Back'
		/// </summary>
		public static ATResourceString Ids_ButtonBackObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ButtonBack"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoText'            <br />
		/// Value: 'License management'.
		/// </summary>
		public static String Ids_LicenseInfoText
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_LicenseInfoText"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoText', value: 'License management'
		/// </summary>
		public static ATResourceString Ids_LicenseInfoTextObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_LicenseInfoText"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoTextEs'            <br />
		/// Value: 'Electronic Software Distribution'.
		/// </summary>
		public static String Ids_LicenseInfoTextEs
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_LicenseInfoTextEs"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoTextEs', value: 'Electronic Software Distribution'
		/// </summary>
		public static ATResourceString Ids_LicenseInfoTextEsObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_LicenseInfoTextEs"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicensePackageTitle'            <br />
		/// Value: 'License #{1}'.
		/// </summary>
		public static String Ids_LicensePackageTitle
		{
			// The stored text is 'License #{1}', which uses index 1 rather than 0. The property
			// returns the template as stored, with the placeholder unfilled. A caller that formats
			// it must supply at least two arguments, or index 1 has nothing to bind to.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_LicensePackageTitle"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicensePackageTitle', value: 'License #{1}'
		/// </summary>
		public static ATResourceString Ids_LicensePackageTitleObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_LicensePackageTitle"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoUserCol1'            <br />
		/// Value: 'Product'.
		/// </summary>
		public static String Ids_LicenseInfoUserCol1
		{
			// Column headers for the user license table. Col1 and Col2 are separate keys from the
			// LineCol keys below, even where the text matches, so each table can be translated on
			// its own.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_LicenseInfoUserCol1"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoUserCol1', value: 'Product'
		/// </summary>
		public static ATResourceString Ids_LicenseInfoUserCol1Obj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_LicenseInfoUserCol1"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoUserCol2'            <br />
		/// Value: 'Licenses'.
		/// </summary>
		public static String Ids_LicenseInfoUserCol2
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_LicenseInfoUserCol2"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoUserCol2', value: 'Licenses'
		/// </summary>
		public static ATResourceString Ids_LicenseInfoUserCol2Obj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_LicenseInfoUserCol2"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoUserTitle'            <br />
		/// Value: 'License for all users'.
		/// </summary>
		public static String Ids_LicenseInfoUserTitle
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_LicenseInfoUserTitle"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoUserTitle', value: 'License for all users'
		/// </summary>
		public static ATResourceString Ids_LicenseInfoUserTitleObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_LicenseInfoUserTitle"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfo'            <br />
		/// Value: 'License information'.
		/// </summary>
		public static String Ids_LicenseInfo
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_LicenseInfo"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfo', value: 'License information'
		/// </summary>
		public static ATResourceString Ids_LicenseInfoObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_LicenseInfo"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_ValidForDays'            <br />
		/// Value: 'Valid for {0} days'.
		/// </summary>
		public static String Ids_CtrlLicensesValidInformation_ValidForDays(Object arg0)
		{
			// This is a method rather than a property because it formats. The single argument
			// fills {0}, for example 5 gives 'Valid for 5 days'. The one-day and zero-day cases
			// use their own keys (ValidForDay and InvalidToday), so callers pick the key by count.
			return ATResourceServices.Format("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_ValidForDays", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_ValidForDays', value: 'Valid for {0} days'
		/// </summary>
		public static ATResourceString Ids_CtrlLicensesValidInformation_ValidForDaysObj(Object arg0)
		{
			return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_ValidForDays", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_LicenseUntilTitle'            <br />
		/// Value: 'Until {0}'.
		/// </summary>
		public static String Ids_LicenseUntilTitle
		{
			// 'Until {0}' has a placeholder, but this accessor is a property with no arguments. It
			// returns the unfilled template, and the caller does the formatting.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_LicenseUntilTitle"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseUntilTitle', value: 'Until {0}'
		/// </summary>
		public static ATResourceString Ids_LicenseUntilTitleObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_LicenseUntilTitle"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_InvalidSinceDays'            <br />
		/// Value: 'Invalid since {0} days'.
		/// </summary>
		public static String Ids_CtrlLicensesValidInformation_InvalidSinceDays(Object arg0)
		{
			// The argument fills {0}, for example 3 gives 'Invalid since 3 days'. The singular
			// 'Invalid since 1 day' and 'Invalid since today' come from separate keys, so the
			// caller picks a key based on the day count.
			return ATResourceServices.Format("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_InvalidSinceDays", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_InvalidSinceDays', value: 'Invalid since {0} days'
		/// </summary>
		public static ATResourceString Ids_CtrlLicensesValidInformation_InvalidSinceDaysObj(Object arg0)
		{
			return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_InvalidSinceDays", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_ButtonCancel'            <br />
		/// Value: 'Cancel'.
		/// </summary>
		public static String Ids_ButtonCancel
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ButtonCancel"); }
		}
		
		/// <summary>
		/// ID: 'ids_ButtonCancel', value: 'Cancel'
		/// </summary>
		public static ATResourceString Ids_ButtonCancelObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ButtonCancel"); }
		}
		
		/// <summary>
		/// ID: 'ids_UnusedUpdateLicense'            <br />
		/// Value: 'There's an unused update license for {0}. Only use this license to update this product.'.
		/// </summary>
		public static String Ids_UnusedUpdateLicense
		{
			// The text contains {0} for the product name, but it is exposed as a plain property.
			// The returned string still holds the literal placeholder until the caller formats it.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_UnusedUpdateLicense"); }
		}
		
		/// <summary>
		/// ID: 'ids_UnusedUpdateLicense', value: 'There's an unused update license for {0}. Only use this license to update this product.'
		/// </summary>
		public static ATResourceString Ids_UnusedUpdateLicenseObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_UnusedUpdateLicense"); }
		}
		
		/// <summary>
		/// ID: 'ids_UnusedUpdateLicenseTitle'            <br />
		/// Value: 'Product update license'.
		/// </summary>
		public static String Ids_UnusedUpdateLicenseTitle
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_UnusedUpdateLicenseTitle"); }
		}
		
		/// <summary>
		/// ID: 'ids_UnusedUpdateLicenseTitle', value: 'Product update license'
		/// </summary>
		public static ATResourceString Ids_UnusedUpdateLicenseTitleObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_UnusedUpdateLicenseTitle"); }
		}
		
		/// <summary>
		/// ID: 'ids_importLicensePackageErrorMissingFile'            <br />
		/// Value: 'License file is missing or invalid!'.
		/// </summary>
		public static String Ids_ImportLicensePackageErrorMissingFile
		{
			// The C# name starts with a capital I, but the key stays
			// 'ids_importLicensePackageErrorMissingFile' with a lowercase i. The key string, not
			// the property name, must match the resource entry.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_importLicensePackageErrorMissingFile"); }
		}
		
		/// <summary>
		/// ID: 'ids_importLicensePackageErrorMissingFile', value: 'License file is missing or invalid!'
		/// </summary>
		public static ATResourceString Ids_ImportLicensePackageErrorMissingFileObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_importLicensePackageErrorMissingFile"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoLineTitle'            <br />
		/// Value: 'License for work places'.
		/// </summary>
		public static String Ids_LicenseInfoLineTitle
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_LicenseInfoLineTitle"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoLineTitle', value: 'License for work places'
		/// </summary>
		public static ATResourceString Ids_LicenseInfoLineTitleObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_LicenseInfoLineTitle"); }
		}
		
		/// <summary>
		/// ID: 'ids_importLicensePackageSuccess'            <br />
		/// Value: 'All {0} license entries in license file have been successfully imported.'.
		/// </summary>
		public static String Ids_ImportLicensePackageSuccess(Object arg0)
		{
			// The argument is the number of imported entries, shown in {0}. For example, 12 gives
			// 'All 12 license entries in license file have been successfully imported.' The key
			// keeps its lowercase 'import'.
			return ATResourceServices.Format("WebConfigurationLicense", "ids_importLicensePackageSuccess", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_importLicensePackageSuccess', value: 'All {0} license entries in license file have been successfully imported.'
		/// </summary>
		public static ATResourceString Ids_ImportLicensePackageSuccessObj(Object arg0)
		{
			return new ATResourceString("WebConfigurationLicense", "ids_importLicensePackageSuccess", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_LicenseLeaseTimeResetSuccess'            <br />
		/// Value: 'All leased licenses ({0}) have been removed from database.'.
		/// </summary>
		public static String Ids_LicenseLeaseTimeResetSuccess(Object arg0)
		{
			// The argument is the count of leased licenses removed and fills {0}. For example, 4
			// gives 'All leased licenses (4) have been removed from database.'
			return ATResourceServices.Format("WebConfigurationLicense", "ids_LicenseLeaseTimeResetSuccess", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_LicenseLeaseTimeResetSuccess', value: 'All leased licenses ({0}) have been removed from database.'
		/// </summary>
		public static ATResourceString Ids_LicenseLeaseTimeResetSuccessObj(Object arg0)
		{
			return new ATResourceString("WebConfigurationLicense", "ids_LicenseLeaseTimeResetSuccess", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_LicenseRemovePackageSuccess'            <br />
		/// Value: 'License package #{0} has been removed from database.'.
		/// </summary>
		public static String Ids_LicenseRemovePackageSuccess(Object arg0)
		{
			// The argument is the package number shown after '#' in {0}. For example, 7 gives
			// 'License package #7 has been removed from database.'
			return ATResourceServices.Format("WebConfigurationLicense", "ids_LicenseRemovePackageSuccess", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_LicenseRemovePackageSuccess', value: 'License package #{0} has been removed from database.'
		/// </summary>
		public static ATResourceString Ids_LicenseRemovePackageSuccessObj(Object arg0)
		{
			return new ATResourceString("WebConfigurationLicense", "ids_LicenseRemovePackageSuccess", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_SaveOK'            <br />
		/// Value: 'OK'.
		/// </summary>
		public static String Ids_SaveOK
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_SaveOK"); }
		}
		
		/// <summary>
		/// ID: 'ids_SaveOK', value: 'OK'
		/// </summary>
		public static ATResourceString Ids_SaveOKObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_SaveOK"); }
		}
		
		/// <summary>
		/// ID: 'ids_ButtonSave'            <br />
		/// Value: 'Save'.
		/// </summary>
		public static String Ids_ButtonSave
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ButtonSave"); }
		}
		
		/// <summary>
		/// ID: 'ids_ButtonSave', value: 'Save'
		/// </summary>
		public static ATResourceString Ids_ButtonSaveObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ButtonSave"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_CtrlDetailHeader_Title'            <br />
		/// Value: 'License contingents settings'.
		/// </summary>
		public static String Ids_CtrlLicenseContingentsSettings_CtrlDetailHeader_Title
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_CtrlDetailHeader_Title"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_CtrlDetailHeader_Title', value: 'License contingents settings'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseContingentsSettings_CtrlDetailHeader_TitleObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_CtrlDetailHeader_Title"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_RadioButtonDisabled_Text'            <br />
		/// Value: 'Disabled'.
		/// </summary>
		public static String Ids_CtrlLicenseContingentsSettings_RadioButtonDisabled_Text
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_RadioButtonDisabled_Text"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_RadioButtonDisabled_Text', value: 'Disabled'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseContingentsSettings_RadioButtonDisabled_TextObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_RadioButtonDisabled_Text"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_InvalidValue'            <br />
		/// Value: 'The value '{0}' is invalid. Please enter a valid amount.'.
		/// </summary>
		public static String Ids_CtrlLicenseContingentsSettings_InvalidValue(Object arg0)
		{
			// The argument is the rejected input, echoed between quotes in {0}, so it appears to
			// the user exactly as passed.
			return ATResourceServices.Format("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_InvalidValue", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_InvalidValue', value: 'The value '{0}' is invalid. Please enter a valid amount.'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseContingentsSettings_InvalidValueObj(Object arg0)
		{
			return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_InvalidValue", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_InvalidValues'            <br />
		/// Value: 'There {0,VERB,was|were} {0,PLURAL,=1# an invalid value | # invalid values }: {1}.
		/// Please {0,VERB,change|change} {0,PLURAL,=1# the value | them } to a whole number, or click the '{2}' button again to accept the value anyway.'.
		/// </summary>
		public static String Ids_CtrlLicenseContingentsSettings_InvalidValues(Object arg0, Object arg1, Object arg2)
		{
			// The template uses VERB and PLURAL selectors on {0}, so it depends on the formatting
			// done by ATResourceServices.Format rather than plain composite formatting.
			return ATResourceServices.Format("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_InvalidValues", new Object[] {arg0, arg1, arg2});
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_InvalidValues', value: 'There {0,VERB,was|were} {0,PLURAL,=1# an invalid value | # invalid values }: {1}.
		/// Please {0,VERB,change|change} {0,PLURAL,=1# the value | them } to a whole number, or click the '{2}' button again to accept the value anyway.'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseContingentsSettings_InvalidValuesObj(Object arg0, Object arg1, Object arg2)
		{
			// This builds the same key with the same three-element argument array as the string
			// variant above, but defers the formatting to the ATResourceString.
			return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_InvalidValues", new Object[] {arg0, arg1, arg2});
		}
		
		/// <summary>
		/// ID: 'ids_ButtonApply'            <br />
		/// Value: 'Okay'.
		/// </summary>
		public static String Ids_ButtonApply
		{
			// The C# name says Apply, while the stored value is 'Okay'. The key, not the name,
			// decides the text shown.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ButtonApply"); }
		}
		
		/// <summary>
		/// ID: 'ids_ButtonApply', value: 'Okay'
		/// </summary>
		public static ATResourceString Ids_ButtonApplyObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ButtonApply"); }
		}
		
		/// <summary>
		/// ID: 'ids_ButtonEdit'            <br />
		/// Value: 'Edit'.
		/// </summary>
		public static String Ids_ButtonEdit
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ButtonEdit"); }
		}
		
		/// <summary>
		/// ID: 'ids_ButtonEdit', value: 'Edit'
		/// </summary>
		public static ATResourceString Ids_ButtonEditObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ButtonEdit"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_ProductContingentExceedsValidProductCount'            <br />
		/// Value: 'The product's contingent exceeds the number of all valid product licenses ({0}).'.
		/// </summary>
		public static String Ids_CtrlLicenseContingentsSettings_ProductContingentExceedsValidProductCount(Object arg0)
		{
			// The argument fills {0} with the count of valid product licenses that the contingent
			// is compared against. For example, 10 gives '... product licenses (10).'
			return ATResourceServices.Format("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_ProductContingentExceedsValidProductCount", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_ProductContingentExceedsValidProductCount', value: 'The product's contingent exceeds the number of all valid product licenses ({0}).'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseContingentsSettings_ProductContingentExceedsValidProductCountObj(Object arg0)
		{
			return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_ProductContingentExceedsValidProductCount", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_LicenseContingentInfoEntry'            <br />
		/// Value: 'Contingent information for license no. {2} is outdated: '{0}' branches with '{1}' contingent ... skipping.'.
		/// </summary>
		public static String Ids_CtrlLicenseContingentsSettings_LicenseContingentInfoEntry
		{
			// The template uses {0}, {1} and {2} (branches, contingent and license number), but
			// this property takes no arguments. It returns the raw template, and all three values
			// are left for the caller to insert.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_LicenseContingentInfoEntry"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_LicenseContingentInfoEntry', value: 'Contingent information for license no. {2} is outdated: '{0}' branches with '{1}' contingent ... skipping.'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseContingentsSettings_LicenseContingentInfoEntryObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_LicenseContingentInfoEntry"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_ProductContingentCountFromAllBranches'            <br />
		/// Value: 'Sum of all branches' contingents'.
		/// </summary>
		public static String Ids_CtrlLicenseContingentsSettings_ProductContingentCountFromAllBranches
		{
			// This is a label for the summed contingent of all branches. It holds no placeholder,
			// so the property needs no arguments.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_ProductContingentCountFromAllBranches"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_ProductContingentCountFromAllBranches', value: 'Sum of all branches' contingents'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseContingentsSettings_ProductContingentCountFromAllBranchesObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_ProductContingentCountFromAllBranches"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_ValidProductCountFromLicensePackage'            <br />
		/// Value: 'Number of all valid product licenses'.
		/// </summary>
		public static String Ids_CtrlLicenseContingentsSettings_ValidProductCountFromLicensePackage
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_ValidProductCountFromLicensePackage"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_ValidProductCountFromLicensePackage', value: 'Number of all valid product licenses'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseContingentsSettings_ValidProductCountFromLicensePackageObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_ValidProductCountFromLicensePackage"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_BranchProductStateNotEnoughLicenses'            <br />
		/// Value: 'The branch's contingent exceeds the number of all valid product licenses ({0}).'.
		/// </summary>
		public static String Ids_CtrlLicenseContingentsSettings_BranchProductStateNotEnoughLicenses
		{
			// This text carries {0} for the license count, yet it is a property. The caller
			// formats the returned template itself.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_BranchProductStateNotEnoughLicenses"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseContingentsSettings_BranchProductStateNotEnoughLicenses', value: 'The branch's contingent exceeds the number of all valid product licenses ({0}).'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseContingentsSettings_BranchProductStateNotEnoughLicensesObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseContingentsSettings_BranchProductStateNotEnoughLicenses"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlOlive_CtrlDetailHeader_Description'            <br />
		/// Value: 'Your license file was provided for subsequent import.'.
		/// </summary>
		public static String Ids_CtrlOlive_CtrlDetailHeader_Description
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlOlive_CtrlDetailHeader_Description"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlOlive_CtrlDetailHeader_Description', value: 'Your license file was provided for subsequent import.'
		/// </summary>
		public static ATResourceString Ids_CtrlOlive_CtrlDetailHeader_DescriptionObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlOlive_CtrlDetailHeader_Description"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlOlive_CtrlDetailHeader_Title'            <br />
		/// Value: 'Package for subsequent import'.
		/// </summary>
		public static String Ids_CtrlOlive_CtrlDetailHeader_Title
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlOlive_CtrlDetailHeader_Title"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlOlive_CtrlDetailHeader_Title', value: 'Package for subsequent import'
		/// </summary>
		public static ATResourceString Ids_CtrlOlive_CtrlDetailHeader_TitleObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlOlive_CtrlDetailHeader_Title"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlOlive_H1Olive_InnerHtml_AppSettingInvalid'            <br />
		/// Value: 'The parameter 'SetLicPackOlive' is not available in the web.config! Please check to below mentioned information for clarification.'.
		/// </summary>
		public static String Ids_CtrlOlive_H1Olive_InnerHtml_AppSettingInvalid
		{
			// The message names the 'SetLicPackOlive' app setting literally. If that setting is
			// renamed in web.config, this resource text has to change with it.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlOlive_H1Olive_InnerHtml_AppSettingInvalid"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlOlive_H1Olive_InnerHtml_AppSettingInvalid', value: 'The parameter 'SetLicPackOlive' is not available in the web.config! Please check to below mentioned information for clarification.'
		/// </summary>
		public static ATResourceString Ids_CtrlOlive_H1Olive_InnerHtml_AppSettingInvalidObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlOlive_H1Olive_InnerHtml_AppSettingInvalid"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlOlive_DivOlive_InnerHtml'            <br />
		/// Value: 'License Olive message body'.
		/// </summary>
		public static String Ids_CtrlOlive_DivOlive_InnerHtml
		{
			// The key's InnerHtml suffix suggests that the control assigns this text as HTML.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlOlive_DivOlive_InnerHtml"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlOlive_DivOlive_InnerHtml', value: 'License Olive message body'
		/// </summary>
		public static ATResourceString Ids_CtrlOlive_DivOlive_InnerHtmlObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlOlive_DivOlive_InnerHtml"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlOlive_IFrameOlive_InnerHtml'            <br />
		/// Value: 'Package for subsequent import!'.
		/// </summary>
		public static String Ids_CtrlOlive_IFrameOlive_InnerHtml
		{
			// This text nearly matches the CtrlOlive title key but adds a trailing '!'. They are
			// separate keys, so editing one does not change the other.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlOlive_IFrameOlive_InnerHtml"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlOlive_IFrameOlive_InnerHtml', value: 'Package for subsequent import!'
		/// </summary>
		public static ATResourceString Ids_CtrlOlive_IFrameOlive_InnerHtmlObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlOlive_IFrameOlive_InnerHtml"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseAddPackage_LabelHardwareId_Text'            <br />
		/// Value: 'PC-ID'.
		/// </summary>
		public static String Ids_CtrlLicenseAddPackage_LabelHardwareId_Text
		{
			// This is the label for the hardware ID field, and its value reads 'PC-ID'. The
			// HardwareIdMissing message further down uses the same wording, so keep the two in
			// line when renaming.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicenseAddPackage_LabelHardwareId_Text"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseAddPackage_LabelHardwareId_Text', value: 'PC-ID'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseAddPackage_LabelHardwareId_TextObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseAddPackage_LabelHardwareId_Text"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseAddPackage_LabelOlive_Text'            <br />
		/// Value: 'Package for subsequent import'.
		/// </summary>
		public static String Ids_CtrlLicenseAddPackage_LabelOlive_Text
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicenseAddPackage_LabelOlive_Text"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicenseAddPackage_LabelOlive_Text', value: 'Package for subsequent import'
		/// </summary>
		public static ATResourceString Ids_CtrlLicenseAddPackage_LabelOlive_TextObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicenseAddPackage_LabelOlive_Text"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_Column_Base'            <br />
		/// Value: 'Base'.
		/// </summary>
		public static String Ids_ProductInfo_Column_Base
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ProductInfo_Column_Base"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_Column_Base', value: 'Base'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_Column_BaseObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_Column_Base"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_Column_LeasedLicenseCount'            <br />
		/// Value: 'Number of license(s) in use'.
		/// </summary>
		public static String Ids_ProductInfo_Column_LeasedLicenseCount
		{
			// The leased count and the total count are separate column headers. 'In use' refers to
			// leased licenses, matching the LeasedLicenseCount key name.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ProductInfo_Column_LeasedLicenseCount"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_Column_LeasedLicenseCount', value: 'Number of license(s) in use'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_Column_LeasedLicenseCountObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_Column_LeasedLicenseCount"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_Column_TotalCount'            <br />
		/// Value: 'Number of license(s)'.
		/// </summary>
		public static String Ids_ProductInfo_Column_TotalCount
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ProductInfo_Column_TotalCount"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_Column_TotalCount', value: 'Number of license(s)'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_Column_TotalCountObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_Column_TotalCount"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_Column_Name'            <br />
		/// Value: 'Product'.
		/// </summary>
		public static String Ids_ProductInfo_Column_Name
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ProductInfo_Column_Name"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_Column_Name', value: 'Product'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_Column_NameObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_Column_Name"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_InvalidSinceDay'            <br />
		/// Value: 'Invalid since 1 day'.
		/// </summary>
		public static String Ids_CtrlLicensesValidInformation_InvalidSinceDay
		{
			// This is the fixed singular form for a count of one, kept apart from the formatted
			// plural accessor. The ProductInfo group repeats the same set of forms under its own
			// keys.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_InvalidSinceDay"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_InvalidSinceDay', value: 'Invalid since 1 day'
		/// </summary>
		public static ATResourceString Ids_CtrlLicensesValidInformation_InvalidSinceDayObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_InvalidSinceDay"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_InvalidToday'            <br />
		/// Value: 'Invalid since today'.
		/// </summary>
		public static String Ids_CtrlLicensesValidInformation_InvalidToday
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_InvalidToday"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_InvalidToday', value: 'Invalid since today'
		/// </summary>
		public static ATResourceString Ids_CtrlLicensesValidInformation_InvalidTodayObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_InvalidToday"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_ValidForDay'            <br />
		/// Value: 'Valid for 1 day'.
		/// </summary>
		public static String Ids_CtrlLicensesValidInformation_ValidForDay
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_ValidForDay"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_ValidForDay', value: 'Valid for 1 day'
		/// </summary>
		public static ATResourceString Ids_CtrlLicensesValidInformation_ValidForDayObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_ValidForDay"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_InvalidSinceDay'            <br />
		/// Value: 'Invalid since 1 day'.
		/// </summary>
		public static String Ids_ProductInfo_InvalidSinceDay
		{
			// This duplicates the CtrlLicensesValidInformation singular text under the ProductInfo
			// prefix. Each group can be translated independently.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ProductInfo_InvalidSinceDay"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_InvalidSinceDay', value: 'Invalid since 1 day'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_InvalidSinceDayObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_InvalidSinceDay"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_InvalidSinceDays'            <br />
		/// Value: 'Invalid since {0} days'.
		/// </summary>
		public static String Ids_ProductInfo_InvalidSinceDays(Object arg0)
		{
			return ATResourceServices.Format("WebConfigurationLicense", "ids_ProductInfo_InvalidSinceDays", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_InvalidSinceDays', value: 'Invalid since {0} days'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_InvalidSinceDaysObj(Object arg0)
		{
			return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_InvalidSinceDays", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_InvalidToday'            <br />
		/// Value: 'Invalid since today'.
		/// </summary>
		public static String Ids_ProductInfo_InvalidToday
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ProductInfo_InvalidToday"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_InvalidToday', value: 'Invalid since today'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_InvalidTodayObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_InvalidToday"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_IsDemo'            <br />
		/// Value: 'DEMO'.
		/// </summary>
		public static String Ids_ProductInfo_IsDemo
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ProductInfo_IsDemo"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_IsDemo', value: 'DEMO'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_IsDemoObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_IsDemo"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_IsDemoValidUntil'            <br />
		/// Value: 'DEMO valid until {0}'.
		/// </summary>
		public static String Ids_ProductInfo_IsDemoValidUntil(Object arg0)
		{
			// The argument fills {0} with the demo end, for example a date value, giving 'DEMO
			// valid until' followed by that value as ATResourceServices.Format renders it.
			return ATResourceServices.Format("WebConfigurationLicense", "ids_ProductInfo_IsDemoValidUntil", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_IsDemoValidUntil', value: 'DEMO valid until {0}'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_IsDemoValidUntilObj(Object arg0)
		{
			return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_IsDemoValidUntil", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_LicenseTypeServer'            <br />
		/// Value: '(server)'.
		/// </summary>
		public static String Ids_ProductInfo_LicenseTypeServer
		{
			// This is a short parenthesised suffix, '(server)'. Its paired counterpart is the
			// '(user)' key below.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ProductInfo_LicenseTypeServer"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_LicenseTypeServer', value: '(server)'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_LicenseTypeServerObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_LicenseTypeServer"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_LicenseTypeUser'            <br />
		/// Value: '(user)'.
		/// </summary>
		public static String Ids_ProductInfo_LicenseTypeUser
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ProductInfo_LicenseTypeUser"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_LicenseTypeUser', value: '(user)'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_LicenseTypeUserObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_LicenseTypeUser"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_ValidForDay'            <br />
		/// Value: 'Valid for 1 day'.
		/// </summary>
		public static String Ids_ProductInfo_ValidForDay
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ProductInfo_ValidForDay"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_ValidForDay', value: 'Valid for 1 day'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_ValidForDayObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_ValidForDay"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_ValidForDays'            <br />
		/// Value: 'Valid for {0} days'.
		/// </summary>
		public static String Ids_ProductInfo_ValidForDays(Object arg0)
		{
			return ATResourceServices.Format("WebConfigurationLicense", "ids_ProductInfo_ValidForDays", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_ValidForDays', value: 'Valid for {0} days'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_ValidForDaysObj(Object arg0)
		{
			return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_ValidForDays", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_ValidUntil'            <br />
		/// Value: 'Valid until {0}'.
		/// </summary>
		public static String Ids_ProductInfo_ValidUntil(Object arg0)
		{
			// The argument fills {0} with the validity end. The plain column header 'Valid until'
			// is a separate key without a placeholder.
			return ATResourceServices.Format("WebConfigurationLicense", "ids_ProductInfo_ValidUntil", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_ValidUntil', value: 'Valid until {0}'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_ValidUntilObj(Object arg0)
		{
			return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_ValidUntil", new Object[] {arg0});
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_Column_ValidUntil'            <br />
		/// Value: 'Valid until'.
		/// </summary>
		public static String Ids_ProductInfo_Column_ValidUntil
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ProductInfo_Column_ValidUntil"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_Column_ValidUntil', value: 'Valid until'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_Column_ValidUntilObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_Column_ValidUntil"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_ValidUnlimited'            <br />
		/// Value: 'Valid unlimited'.
		/// </summary>
		public static String Ids_ProductInfo_ValidUnlimited
		{
			// This is the text for licenses without an end date, used in place of the formatted
			// ValidUntil text.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_ProductInfo_ValidUnlimited"); }
		}
		
		/// <summary>
		/// ID: 'ids_ProductInfo_ValidUnlimited', value: 'Valid unlimited'
		/// </summary>
		public static ATResourceString Ids_ProductInfo_ValidUnlimitedObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_ProductInfo_ValidUnlimited"); }
		}
		
		/// <summary>
		/// ID: 'ids_HardwareIdMissing'            <br />
		/// Value: 'PC-ID is not available. To write license file please provide correct PC-ID first!'.
		/// </summary>
		public static String Ids_HardwareIdMissing
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_HardwareIdMissing"); }
		}
		
		/// <summary>
		/// ID: 'ids_HardwareIdMissing', value: 'PC-ID is not available. To write license file please provide correct PC-ID first!'
		/// </summary>
		public static ATResourceString Ids_HardwareIdMissingObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_HardwareIdMissing"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoLineCol1'            <br />
		/// Value: 'Product'.
		/// </summary>
		public static String Ids_LicenseInfoLineCol1
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_LicenseInfoLineCol1"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoLineCol1', value: 'Product'
		/// </summary>
		public static ATResourceString Ids_LicenseInfoLineCol1Obj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_LicenseInfoLineCol1"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoLineCol2'            <br />
		/// Value: 'Licences'.
		/// </summary>
		public static String Ids_LicenseInfoLineCol2
		{
			// The stored value spells 'Licences' with a c, unlike the user table's 'Licenses'. The
			// two keys are independent entries.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_LicenseInfoLineCol2"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoLineCol2', value: 'Licences'
		/// </summary>
		public static ATResourceString Ids_LicenseInfoLineCol2Obj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_LicenseInfoLineCol2"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoUserCol3'            <br />
		/// Value: 'Leased licenses'.
		/// </summary>
		public static String Ids_LicenseInfoUserCol3
		{
			// This is the third column of the user license table only. The line table shown here
			// has keys for two columns.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_LicenseInfoUserCol3"); }
		}
		
		/// <summary>
		/// ID: 'ids_LicenseInfoUserCol3', value: 'Leased licenses'
		/// </summary>
		public static ATResourceString Ids_LicenseInfoUserCol3Obj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_LicenseInfoUserCol3"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensePackages_H1Info_InnerHtml'            <br />
		/// Value: 'Information for ungrouped product(s)'.
		/// </summary>
		public static String Ids_CtrlLicensePackages_H1Info_InnerHtml
		{
			// The InnerHtml suffix marks this as a heading's inner content, with no placeholder.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicensePackages_H1Info_InnerHtml"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensePackages_H1Info_InnerHtml', value: 'Information for ungrouped product(s)'
		/// </summary>
		public static ATResourceString Ids_CtrlLicensePackages_H1Info_InnerHtmlObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicensePackages_H1Info_InnerHtml"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_Up2Date_Available'            <br />
		/// Value: 'The product update license is available'.
		/// </summary>
		public static String Ids_CtrlLicensesValidInformation_Up2Date_Available
		{
			// Available, Expired and NotAvailable are three separate keys for the update-license
			// state. A caller shows exactly one of them per product.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_Up2Date_Available"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_Up2Date_Available', value: 'The product update license is available'
		/// </summary>
		public static ATResourceString Ids_CtrlLicensesValidInformation_Up2Date_AvailableObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_Up2Date_Available"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_Up2Date_Expired'            <br />
		/// Value: 'The product update license has expired'.
		/// </summary>
		public static String Ids_CtrlLicensesValidInformation_Up2Date_Expired
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_Up2Date_Expired"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_Up2Date_Expired', value: 'The product update license has expired'
		/// </summary>
		public static ATResourceString Ids_CtrlLicensesValidInformation_Up2Date_ExpiredObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_Up2Date_Expired"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_Up2Date_NotAvailable'            <br />
		/// Value: 'No license for product update!'.
		/// </summary>
		public static String Ids_CtrlLicensesValidInformation_Up2Date_NotAvailable
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_Up2Date_NotAvailable"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_Up2Date_NotAvailable', value: 'No license for product update!'
		/// </summary>
		public static ATResourceString Ids_CtrlLicensesValidInformation_Up2Date_NotAvailableObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_Up2Date_NotAvailable"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_LiteralConfigGroupsWithLicenseErrors_Text'            <br />
		/// Value: 'Config groups with license errors'.
		/// </summary>
		public static String Ids_CtrlLicensesValidInformation_LiteralConfigGroupsWithLicenseErrors_Text
		{
			// This is a label text with no placeholder, so the string is returned as looked up.
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_LiteralConfigGroupsWithLicenseErrors_Text"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlLicensesValidInformation_LiteralConfigGroupsWithLicenseErrors_Text', value: 'Config groups with license errors'
		/// </summary>
		public static ATResourceString Ids_CtrlLicensesValidInformation_LiteralConfigGroupsWithLicenseErrors_TextObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlLicensesValidInformation_LiteralConfigGroupsWithLicenseErrors_Text"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlBranchLicenseContingents_HtmlContent_Title'            <br />
		/// Value: 'License contingents of the branch'.
		/// </summary>
		public static String Ids_CtrlBranchLicenseContingents_HtmlContent_Title
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlBranchLicenseContingents_HtmlContent_Title"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlBranchLicenseContingents_HtmlContent_Title', value: 'License contingents of the branch'
		/// </summary>
		public static ATResourceString Ids_CtrlBranchLicenseContingents_HtmlContent_TitleObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlBranchLicenseContingents_HtmlContent_Title"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlBranchLicenseContingents_HtmlContent_Produktbezeichnung'            <br />
		/// Value: 'Product name'.
		/// </summary>
		public static String Ids_CtrlBranchLicenseContingents_HtmlContent_Produktbezeichnung
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlBranchLicenseContingents_HtmlContent_Produktbezeichnung"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlBranchLicenseContingents_HtmlContent_Produktbezeichnung', value: 'Product name'
		/// </summary>
		public static ATResourceString Ids_CtrlBranchLicenseContingents_HtmlContent_ProduktbezeichnungObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlBranchLicenseContingents_HtmlContent_Produktbezeichnung"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlBranchLicenseContingents_HtmlContent_VerfügbarKonfiguriert'            <br />
		/// Value: 'Available / configured'.
		/// </summary>
		public static String Ids_CtrlBranchLicenseContingents_HtmlContent_VerfügbarKonfiguriert
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlBranchLicenseContingents_HtmlContent_VerfügbarKonfiguriert"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlBranchLicenseContingents_HtmlContent_VerfügbarKonfiguriert', value: 'Available / configured'
		/// </summary>
		public static ATResourceString Ids_CtrlBranchLicenseContingents_HtmlContent_VerfügbarKonfiguriertObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlBranchLicenseContingents_HtmlContent_VerfügbarKonfiguriert"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlBranchLicenseContingents_HtmlContent_Description'            <br />
		/// Value: 'The list shows for each product how many licenses are available and how many are configured for this branch.'.
		/// </summary>
		public static String Ids_CtrlBranchLicenseContingents_HtmlContent_Description
		{
			get { return ATResourceServices.GetString("WebConfigurationLicense", "ids_CtrlBranchLicenseContingents_HtmlContent_Description"); }
		}
		
		/// <summary>
		/// ID: 'ids_CtrlBranchLicenseContingents_HtmlContent_Description', value: 'The list shows for each product how many licenses are available and how many are configured for this branch.'
		/// </summary>
		public static ATResourceString Ids_CtrlBranchLicenseContingents_HtmlContent_DescriptionObj
		{
			get { return new ATResourceString("WebConfigurationLicense", "ids_CtrlBranchLicenseContingents_HtmlContent_Description"); }
		}
	}
}
