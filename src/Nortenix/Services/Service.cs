namespace FentaVo.Nortenix.Services {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivateFentaVoRequest", Namespace="http://schemas.datacontract.org/2004/07/Nortenix.LicenseService.Model")]
    [System.SerializableAttribute()]
    public partial class ActivateFentaVoRequest : FentaVo.Nortenix.Services.BaseRequest {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PracticeCRMLicenseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserCRMLicenseNumberField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PracticeCRMLicenseNumber {
            get {
                return this.PracticeCRMLicenseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeCRMLicenseNumberField, value) != true)) {
                    this.PracticeCRMLicenseNumberField = value;
                    this.RaisePropertyChanged("PracticeCRMLicenseNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserCRMLicenseNumber {
            get {
                return this.UserCRMLicenseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.UserCRMLicenseNumberField, value) != true)) {
                    this.UserCRMLicenseNumberField = value;
                    this.RaisePropertyChanged("UserCRMLicenseNumber");
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetPracticeCodeRequest", Namespace="http://schemas.datacontract.org/2004/07/Nortenix.LicenseService.Model")]
    [System.SerializableAttribute()]
    public partial class GetPracticeCodeRequest : FentaVo.Nortenix.Services.BaseRequest {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CRMLicenseNumberField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CRMLicenseNumber {
            get {
                return this.CRMLicenseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CRMLicenseNumberField, value) != true)) {
                    this.CRMLicenseNumberField = value;
                    this.RaisePropertyChanged("CRMLicenseNumber");
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdatePracticeRequest", Namespace="http://schemas.datacontract.org/2004/07/Nortenix.LicenseService.Model")]
    [System.SerializableAttribute()]
    public partial class UpdatePracticeRequest : FentaVo.Nortenix.Services.BaseRequest {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CRMLicenseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<FentaVo.Nortenix.Services.LicenseInfo> LicencesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PracticeCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PracticeCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PracticeLanguageIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PracticeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PracticeStreetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PracticeUniqueIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PracticeVersionNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PracticeZipField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CRMLicenseNumber {
            get {
                return this.CRMLicenseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CRMLicenseNumberField, value) != true)) {
                    this.CRMLicenseNumberField = value;
                    this.RaisePropertyChanged("CRMLicenseNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FentaVo.Nortenix.Services.LicenseInfo> Licences {
            get {
                return this.LicencesField;
            }
            set {
                if ((object.ReferenceEquals(this.LicencesField, value) != true)) {
                    this.LicencesField = value;
                    this.RaisePropertyChanged("Licences");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PracticeCity {
            get {
                return this.PracticeCityField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeCityField, value) != true)) {
                    this.PracticeCityField = value;
                    this.RaisePropertyChanged("PracticeCity");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PracticeCountry {
            get {
                return this.PracticeCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeCountryField, value) != true)) {
                    this.PracticeCountryField = value;
                    this.RaisePropertyChanged("PracticeCountry");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PracticeLanguageID {
            get {
                return this.PracticeLanguageIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeLanguageIDField, value) != true)) {
                    this.PracticeLanguageIDField = value;
                    this.RaisePropertyChanged("PracticeLanguageID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PracticeName {
            get {
                return this.PracticeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeNameField, value) != true)) {
                    this.PracticeNameField = value;
                    this.RaisePropertyChanged("PracticeName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PracticeStreet {
            get {
                return this.PracticeStreetField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeStreetField, value) != true)) {
                    this.PracticeStreetField = value;
                    this.RaisePropertyChanged("PracticeStreet");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PracticeUniqueIdentifier {
            get {
                return this.PracticeUniqueIdentifierField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeUniqueIdentifierField, value) != true)) {
                    this.PracticeUniqueIdentifierField = value;
                    this.RaisePropertyChanged("PracticeUniqueIdentifier");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PracticeVersionNumber {
            get {
                return this.PracticeVersionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeVersionNumberField, value) != true)) {
                    this.PracticeVersionNumberField = value;
                    this.RaisePropertyChanged("PracticeVersionNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PracticeZip {
            get {
                return this.PracticeZipField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeZipField, value) != true)) {
                    this.PracticeZipField = value;
                    this.RaisePropertyChanged("PracticeZip");
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseInfo", Namespace="http://schemas.datacontract.org/2004/07/Nortenix.LicenseService.Model")]
    [System.SerializableAttribute()]
    public partial class LicenseInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CRMLicenseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPortalUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ExpireDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GSMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasUnsignedContractField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string INSZField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsActiveEHealthBoxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsActiveHectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanguageIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LicenseResponseCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuoteUrlEHealthBoxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuoteUrlHectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RIZIVField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SoftwareLicenseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StreetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Tel1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Tel2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnsignedContractUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipCodeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CRMLicenseNumber {
            get {
                return this.CRMLicenseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CRMLicenseNumberField, value) != true)) {
                    this.CRMLicenseNumberField = value;
                    this.RaisePropertyChanged("CRMLicenseNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country {
            get {
                return this.CountryField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryField, value) != true)) {
                    this.CountryField = value;
                    this.RaisePropertyChanged("Country");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPortalUrl {
            get {
                return this.CustomerPortalUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPortalUrlField, value) != true)) {
                    this.CustomerPortalUrlField = value;
                    this.RaisePropertyChanged("CustomerPortalUrl");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ExpireDate {
            get {
                return this.ExpireDateField;
            }
            set {
                if ((this.ExpireDateField.Equals(value) != true)) {
                    this.ExpireDateField = value;
                    this.RaisePropertyChanged("ExpireDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GSM {
            get {
                return this.GSMField;
            }
            set {
                if ((object.ReferenceEquals(this.GSMField, value) != true)) {
                    this.GSMField = value;
                    this.RaisePropertyChanged("GSM");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasUnsignedContract {
            get {
                return this.HasUnsignedContractField;
            }
            set {
                if ((this.HasUnsignedContractField.Equals(value) != true)) {
                    this.HasUnsignedContractField = value;
                    this.RaisePropertyChanged("HasUnsignedContract");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string INSZ {
            get {
                return this.INSZField;
            }
            set {
                if ((object.ReferenceEquals(this.INSZField, value) != true)) {
                    this.INSZField = value;
                    this.RaisePropertyChanged("INSZ");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActiveEHealthBox {
            get {
                return this.IsActiveEHealthBoxField;
            }
            set {
                if ((this.IsActiveEHealthBoxField.Equals(value) != true)) {
                    this.IsActiveEHealthBoxField = value;
                    this.RaisePropertyChanged("IsActiveEHealthBox");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActiveHector {
            get {
                return this.IsActiveHectorField;
            }
            set {
                if ((this.IsActiveHectorField.Equals(value) != true)) {
                    this.IsActiveHectorField = value;
                    this.RaisePropertyChanged("IsActiveHector");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanguageID {
            get {
                return this.LanguageIDField;
            }
            set {
                if ((object.ReferenceEquals(this.LanguageIDField, value) != true)) {
                    this.LanguageIDField = value;
                    this.RaisePropertyChanged("LanguageID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LicenseResponseCode {
            get {
                return this.LicenseResponseCodeField;
            }
            set {
                if ((this.LicenseResponseCodeField.Equals(value) != true)) {
                    this.LicenseResponseCodeField = value;
                    this.RaisePropertyChanged("LicenseResponseCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuoteUrlEHealthBox {
            get {
                return this.QuoteUrlEHealthBoxField;
            }
            set {
                if ((object.ReferenceEquals(this.QuoteUrlEHealthBoxField, value) != true)) {
                    this.QuoteUrlEHealthBoxField = value;
                    this.RaisePropertyChanged("QuoteUrlEHealthBox");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuoteUrlHector {
            get {
                return this.QuoteUrlHectorField;
            }
            set {
                if ((object.ReferenceEquals(this.QuoteUrlHectorField, value) != true)) {
                    this.QuoteUrlHectorField = value;
                    this.RaisePropertyChanged("QuoteUrlHector");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RIZIV {
            get {
                return this.RIZIVField;
            }
            set {
                if ((object.ReferenceEquals(this.RIZIVField, value) != true)) {
                    this.RIZIVField = value;
                    this.RaisePropertyChanged("RIZIV");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Sex {
            get {
                return this.SexField;
            }
            set {
                if ((this.SexField.Equals(value) != true)) {
                    this.SexField = value;
                    this.RaisePropertyChanged("Sex");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SoftwareLicenseNumber {
            get {
                return this.SoftwareLicenseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SoftwareLicenseNumberField, value) != true)) {
                    this.SoftwareLicenseNumberField = value;
                    this.RaisePropertyChanged("SoftwareLicenseNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Street {
            get {
                return this.StreetField;
            }
            set {
                if ((object.ReferenceEquals(this.StreetField, value) != true)) {
                    this.StreetField = value;
                    this.RaisePropertyChanged("Street");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tel1 {
            get {
                return this.Tel1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Tel1Field, value) != true)) {
                    this.Tel1Field = value;
                    this.RaisePropertyChanged("Tel1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tel2 {
            get {
                return this.Tel2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Tel2Field, value) != true)) {
                    this.Tel2Field = value;
                    this.RaisePropertyChanged("Tel2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnsignedContractUrl {
            get {
                return this.UnsignedContractUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.UnsignedContractUrlField, value) != true)) {
                    this.UnsignedContractUrlField = value;
                    this.RaisePropertyChanged("UnsignedContractUrl");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZipCode {
            get {
                return this.ZipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ZipCodeField, value) != true)) {
                    this.ZipCodeField = value;
                    this.RaisePropertyChanged("ZipCode");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivateFentaVoResponse", Namespace="http://schemas.datacontract.org/2004/07/Nortenix.LicenseService.Model")]
    [System.SerializableAttribute()]
    public partial class ActivateFentaVoResponse : FentaVo.Nortenix.Services.BaseResponse {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid FentaVoUserGUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PracticeCodeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FentaVoUserGUID {
            get {
                return this.FentaVoUserGUIDField;
            }
            set {
                if ((this.FentaVoUserGUIDField.Equals(value) != true)) {
                    this.FentaVoUserGUIDField = value;
                    this.RaisePropertyChanged("FentaVoUserGUID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PracticeCode {
            get {
                return this.PracticeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeCodeField, value) != true)) {
                    this.PracticeCodeField = value;
                    this.RaisePropertyChanged("PracticeCode");
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetPracticeCodeResponse", Namespace="http://schemas.datacontract.org/2004/07/Nortenix.LicenseService.Model")]
    [System.SerializableAttribute()]
    public partial class GetPracticeCodeResponse : FentaVo.Nortenix.Services.BaseResponse {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PracticeCodeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PracticeCode {
            get {
                return this.PracticeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeCodeField, value) != true)) {
                    this.PracticeCodeField = value;
                    this.RaisePropertyChanged("PracticeCode");
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdatePracticeResponse", Namespace="http://schemas.datacontract.org/2004/07/Nortenix.LicenseService.Model")]
    [System.SerializableAttribute()]
    public partial class UpdatePracticeResponse : FentaVo.Nortenix.Services.BaseResponse {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CRMLicenseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<FentaVo.Nortenix.Services.LicenseInfo> LicensesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PracticeCodeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CRMLicenseNumber {
            get {
                return this.CRMLicenseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CRMLicenseNumberField, value) != true)) {
                    this.CRMLicenseNumberField = value;
                    this.RaisePropertyChanged("CRMLicenseNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FentaVo.Nortenix.Services.LicenseInfo> Licenses {
            get {
                return this.LicensesField;
            }
            set {
                if ((object.ReferenceEquals(this.LicensesField, value) != true)) {
                    this.LicensesField = value;
                    this.RaisePropertyChanged("Licenses");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PracticeCode {
            get {
                return this.PracticeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeCodeField, value) != true)) {
                    this.PracticeCodeField = value;
                    this.RaisePropertyChanged("PracticeCode");
                }
            }
        }
    }
}
