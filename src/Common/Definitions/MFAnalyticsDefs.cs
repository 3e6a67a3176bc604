/*
 * Collects compile-time constants shared by the program: version and product text in VersionInfo,
 * and in ComGuids the GUID strings that interop declarations pass to attributes, as
 * IMFManagedReport and IMFSSRSDataSource do for their interface IDs. Attribute arguments must be
 * constant expressions, which is why these are const strings rather than Guid values. A const
 * value is copied into each assembly that references it at compile time, so a change here takes
 * effect only once every consumer is rebuilt. An ID that native code or the registry already knows
 * must keep its value, or lookups by that ID fail.
 */
using System;

namespace CyviRel.Common.Definitions
{
    /// <summary>Version info compiled into the client library.</summary>
    public class VersionInfo
    {
        /// <summary>Major version of the client library.</summary>
        public const int M_MAJOR_VERSION = 23;
        /// <summary>Minor version of the client library.</summary>
        public const int M_MINOR_VERSION = 5;
        /// <summary>Build number of the version customer is updated to.</summary>
        public const int M_BUILD_NUMBER = 12628;
        /// <summary>Bugfix level of the version customer is updated to.</summary>
        public const int M_PATCH_NUMBER = 4;
        /// <summary>Full M-Files version as a string.</summary>
        public const string M_VERSION_STRING = "23.5.12628.4";
        /// <summary>Same as M_VERSION_STRING but with underscores instead of dots as the delimiter.</summary>
        public const string M_VERSION_STRING_WITH_UNDERSCORES = "23_5_12628_4";

        /// <summary>
        /// Nothing in the class derives the dotted or underscored version string from the four
        /// numeric fields, so a version change must update all six together to keep them
        /// consistent.
        /// </summary>
        public const string M_VERSION_INFO_COMMENTS = "";
        public const string M_VERSION_INFO_COMPANY_NAME = "M-Files Corporation";
        public const string M_VERSION_INFO_LEGAL_COPYRIGHT = "Copyright M-Files Corporation";
        public const string M_VERSION_INFO_LEGAL_TRADEMARKS = "M-Files is a registered trademark of M-Files Corporation.";
        public const string M_VERSION_INFO_PRIVATE_BUILD = "";
        public const string M_VERSION_INFO_PRODUCT_NAME = "M-Files";
        public const string M_VERSION_INFO_SPECIAL_BUILD = "";
    }

    /// <summary>This class has collected GUIDs of interop types here to make the code a bit readable.</summary>
    public class ComGuids
    {
        /// <summary>
        /// Fields prefixed UUID_STRING, CLSID_STRING or IID_STRING are all plain strings; the
        /// prefix is only a naming convention, and the compiler treats them the same.
        /// </summary>
        public const String UUID_STRING_MFIdentityNET = "85899F78-62A2-5D56-A28B-60AD5B06883F";
/// <summary>
/// Supplies the IID of IMFManagedReport; the native side must ask for this same value, so it can
/// change only together with that side.
/// </summary>
public const String UUID_STRING_IMFManagedReport = "804A6715-FAB9-5DC0-A776-1E16218029BF";
/// <summary>
/// Supplies the IID of IMFSSRSDataSource, the callback interface passed into
/// IMFManagedReport.Initialize; host and viewer must agree on it for the callbacks to bind.
/// </summary>
public const String UUID_STRING_IMFSSRSParamDataSource = "19FCC919-C915-5A6C-B7BB-EC2B02203346";
public const String UUID_STRING_MFManagedReport_TypeLib = "10545988-3EE8-5F1F-93F3-30A4FDCA9AE5";
public const String CLSID_STRING_MFReportViewer_SSRS = "84473164-5916-5B98-8ADD-6AD1B65126CA";
public const String UUID_STRING_MFPDFConverter_TypeLib = "46EC19AC-6563-58A2-A0CE-900EC1845D10";
public const String UUID_STRING_IMFPDFConverter = "8A3443AA-663C-5E3E-8C09-3CD7B1C85EDE";
public const String UUID_STRING_IMFMSGConverter = "48A6A4DE-989F-50A9-A79D-ACF16B78CFBC";
public const String CLSID_STRING_MFPDFConverter = "ED942B7E-2B37-598F-8168-2C8E204E2AE6";
public const String UUID_STRING_MFPDFConverter_PDFPermissions = "75395C49-F078-5FF2-B39A-DA2F835C2CF4";
public const String UUID_STRING_MFPDFConverter_PDFOptions = "DDC21CDE-7440-5A3D-B9FA-A9E34353EA89";
public const String UUID_STRING_MFVaultSettingsManager_TypeLib = "33B09566-1F35-51E7-B11D-8E8D1A8479DC";
public const String UUID_STRING_IMFVaultSettingsManager = "A8909E2E-2281-5FF6-8F35-028B0AF5F3E1";
public const String CLSID_STRING_MFVaultSettingsManager = "1F302C40-233A-5E2F-9282-74EA00C9DA39";
public const String UUID_STRING_IMFReplicationTransport = "BF804DCC-5482-5669-9688-A4E5F7EAC697";
public const String CLSID_STRING_MFReplicationTransport = "9136F74B-6C71-57BD-A1AB-E36EF06EF73E";
public const String UUID_STRING_IMFReplicationPackageList = "1B5E7296-915A-5331-8CEF-A3DF0D599B37";
public const String CLSID_STRING_MFReplicationPackageList = "97CFA33C-F4A5-5490-BBD6-63EBF9461F73";
public const String UUID_STRING_MFReplicationTransport_ReplicationPackageInfo = "2A2CBAF8-20FE-51B7-B6DD-D1F2D25B2301";
public const String UUID_STRING_MFReplicationPackageStatus = "026EE035-D462-5042-83F2-B9ADC35DD925";
public const String UUID_STRING_IMFSharedLocations = "A05E6CC4-164D-511E-B457-B1E3E3F6B4A9";
public const String UUID_STRING_MFSharedLocations_TypeLib = "8796917B-CD51-5601-8DA3-574106142AF3";
public const String CLSID_STRING_MFSharedLocations = "C0E2E9FD-CB27-55C8-86DA-197709548710";
public const String UUID_STRING_MFAutoCADAddInMgd_TypeLib = "174EF8D6-3C9C-5255-BD82-B04C3BEB1897";
public const String UUID_STRING_IMFClientAuthentication = "A01139D1-41DE-557A-A597-492AFC907133";
public const String UUID_STRING_IMFServerAuthentication = "52F2BD84-D9D9-5A80-8275-D12DD90BD1D2";
public const String UUID_STRING_IMFAuthenticationPluginBridge = "24EEDDDE-04E7-548D-A31A-B766B6D482B3";
public const String CLSID_STRING_MFAuthenticationPluginBridge = "51229FCC-13A3-5BF0-A4F9-71C5230457C9";
public const String UUID_STRING_MFAuthenticationProvidersCore_TypeLib = "F39ACBAB-CEDC-508D-BD9E-BFE30E59F594";
/// <summary>
/// Values must stay unique within the class, because a duplicated ID would let two COM types claim
/// the same identity, and the registry keeps only one entry per CLSID or IID.
/// </summary>
public const String UUID_STRING_IMFStringDictionary = "5E909723-3DB8-5FBC-8D2C-BF5544D3A30A";
public const String CLSID_STRING_MFStringDictionary = "42286997-593D-5308-BEEC-7266E50CF5C6";
public const String UUID_STRING_IMFStringList = "2965D8B2-E24A-5205-801E-D3F1881FAC25";
public const String CLSID_STRING_MFStringList = "02A57C41-F5D4-54DF-945F-C20B8FC362C4";
public const String UUID_STRING_MFAuthenticationProviders_TypeLib = "F8B1DAC4-AC96-5C63-8B5F-F2DE19B91FD4";
public const String UUID_STRING_MFAuthenticationProvidersOAuth_TypeLib = "389EEBAA-0450-5870-9B6B-83AC5E1D2458";
public const String UUID_STRING_MFAuthenticationPluginBridge_TypeLib = "298C0534-4274-5189-9346-FB73D77B3928";
public const String UUID_STRING_MFAuthenticationProvidersLDAP_TypeLib = "E539D1F0-A0A1-5A8F-8C37-BD91B2F60BD7";
public const String UUID_STRING_IMFSamlLoginHelper = "3BBAA42E-ED18-5992-A8D8-228D508984AB";
public const String CLSID_STRING_MFSamlLoginHelper = "A6F78274-7D97-5C44-8F4C-67C748FA0D1F";
public const String UUID_STRING_MFSamlLoginHelper_TypeLib = "DBAF972B-0AA0-505D-A805-C4BDAB253480";
public const String UUID_STRING_MFReplicationTransport_TypeLib = "38A08A85-907E-594E-BB16-F83F490EE421";
public const String UUID_STRING_MFSynchronizationProviders_TypeLib = "7C2CA3B3-D01C-5B00-B082-0C533AD05799";
public const String UUID_STRING_MFSynchronizationPluginBridge_TypeLib = "844DA1A1-EDE7-5133-B434-959799922449";
public const String CLSID_STRING_MFSynchronizationPluginBridge = "D7091F2F-6F4F-56F0-9915-460FF63478EE";
public const String UUID_STRING_IMFSynchronizationPluginBridge = "120DAFE8-1698-5CA7-9501-0258496EB5E1";
public const String UUID_STRING_MFSynchronizationProvidersAzureAD_TypeLib = "433996ED-3440-5D8F-A369-2713DB675E61";
public const String UUID_STRING_MFSynchronizationProvidersLDAP_TypeLib = "34B10F05-CD82-5A4D-B484-74F1F13974D1";
/// <summary>
/// Renaming a field breaks compilation of code that uses it, whereas changing its value compiles
/// cleanly and fails only at run time, when COM matches by ID.
/// </summary>
public const String UUID_STRING_IMFSynchronization = "BAAEBC19-4DFF-54C6-AA1A-0CAA9E38C25F";
public const String UUID_STRING_IMFSynchronizationStringList = "F5E636A8-A762-5124-BB40-10417931E3E7";
public const String CLSID_STRING_MFSynchronizationStringList = "B4264B13-44C4-5F48-93E7-2B3E95F1BA65";
public const String UUID_STRING_IMFSynchronizationStringDictionary = "83691491-FC8D-53E0-AF34-6AAC381C370A";
public const String CLSID_STRING_MFSynchronizationStringDictionary = "93A6630D-C254-5BA0-88A9-B5FCBBCEEFD4";
public const String UUID_STRING_MFSynchronization_ExternalGroupImportMode = "94A75EF1-C46F-5622-B94B-3230C1EFF357";
public const String UUID_STRING_MFClientLib_TypeLib = "2AFA6D27-AF38-589E-B924-76F7476E7340";
public const String UUID_STRING_FileExtractor_MFFileInformationExtractor_TypeLib = "941622F6-4C44-56C3-BED0-686DA96B9FFD";
public const String UUID_STRING_FileExtractor_FieldType = "A3EF5737-3D46-5971-97DF-85850011765E";
public const String UUID_STRING_FileExtractor_EmailImportance = "E7CA39EF-D55D-58DE-9354-0C9ADD0E0ACD";
public const String UUID_STRING_FileExtractor_EmailSensitivity = "D802E166-42A5-5264-9C3C-9B6A07AF8EE8";
public const String UUID_STRING_FileExtractor_FileType = "B2BD0D55-362D-5A26-952E-2D6DA5212685";
public const String CLSID_STRING_FileExtractor_FileInformation = "C2ECF28C-3724-5346-8601-7699CAA00FD9";
public const String IID_STRING_FileExtractor_IMFFileInformation = "6B14BB9D-C81F-5467-8C3A-64109F16D582";
public const String CLSID_STRING_FileExtractor_FileInformationExtractor = "B692A913-80C3-5AD0-9BA5-123E79057FB9";
public const String IID_STRING_FileExtractor_IMFFileInformationExtractor = "CE6807C3-E514-522A-9CFB-8B365DE95204";
public const String UUID_STRING_FileMetadataSync_TypeLib = "40A872B3-BA1A-5265-9837-C079EDD43205";
public const String IID_STRING_FileMetadataSync_IFileMetadataUpdater = "F9373DE8-AA4C-5A6D-8973-2AE9D619CB89";
public const String CLSID_STRING_FileMetadataSync_FileMetadataUpdater = "B1741F02-B1B1-5462-A81C-654928B24F42";
public const String UUID_STRING_MFAnalytics_TypeLib = "0CA1A9FA-831B-55BE-9EE6-9D6AFBE71EC6";
public const String UUID_STRING_MFAnalytics_TelemetryChannelMode = "DB10044E-E2C5-5B85-A12C-ECEA0CAAF29E";
public const String UUID_STRING_MFAnalytics_DebugLogMode = "58A1E8D8-F6E7-5A05-8A95-491D38A5993B";
public const String IID_STRING_MFAnalytics_IAnalytics = "2D953173-79D7-5A68-8FCE-856AF4AF7411";
public const String CLSID_STRING_MFAnalytics_Analytics = "620925F1-2732-532B-B21D-460B46CCEB28";
public const String UUID_STRING_MFExternalMailSources_TypeLib = "A10DF767-0C57-567E-BAE7-9B177595C313";
public const String UUID_STRING_IExternalMailSourceAuthJson = "6051BC84-9362-583A-B935-002C062377AE";
public const String UUID_STRING_IExternalMailSourceAuthFactoryJson = "25FC7AB1-A3A5-5206-B821-1011C0B0F64C";
public const String UUID_STRING_IExternalMailSourceJson = "01B98EEC-0EDB-55DD-93BC-CD8B1996E2B1";
public const String UUID_STRING_IExternalMailSource = "9E3BF491-C95A-5AE5-94A8-4D8D1A045B96";
public const String UUID_STRING_IExternalMailSourceFactoryJson = "8E38F97F-D56D-5D8D-A8AB-1547740ABBC1";
public const String UUID_STRING_IExternalMailSourceFactory = "32FC7848-48AB-59D4-B9D4-B1C247D284A1";
public const String CLSID_STRING_ExternalMailSourceAuthFactory = "E32CDAAB-C355-57B5-88D8-522224AD4CD9";
public const String CLSID_STRING_ExternalMailSourceAuthBasic = "53E6AD11-C572-5390-BA23-D47214965092";
public const String CLSID_STRING_ExternalMailSourceAuthGoogle = "950EC042-A416-59D9-8601-1CA8F9DE9EF0";
public const String CLSID_STRING_ExternalMailSourceAuthMicrosoft = "8713B379-09A8-5DBD-8882-627FEDBD5E76";
public const String CLSID_STRING_ExternalMailSourceFactory = "24198B8E-6242-5D3C-ACD3-12B57E3E41F2";
public const String CLSID_STRING_ExternalMailSourceGoogleMail = "1F24BF8C-DE65-5570-AC44-E18FB9C685ED";
public const String CLSID_STRING_ExternalMailSourceImap4 = "F1EC1F46-EB70-5077-8E24-F6E2B64FF199";
public const String CLSID_STRING_ExternalMailSourceOffice365Online = "A19BA718-54A9-520F-9B6C-03BD21881C09";
/// <summary>
/// New entries can go anywhere in the class, since const fields have no order dependence, unlike
/// the methods of the IUnknown interfaces they identify.
/// </summary>
public const String UUID_STRING_IExternalMailSourcesModule = "CEDF2368-8262-5D4C-8A1A-75445BAF012B";
public const String CLSID_STRING_ExternalMailSourcesModule = "55CBE386-1B03-5AB5-A76E-C3DAC33ADC1B";


    }
}
