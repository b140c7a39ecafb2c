using System.Xml.Serialization;

namespace DataFileManager.ConfigurationManagement {

    /// <summary>
    /// The elements of one device range, shared by the TagRangeListXxx classes below; the same
    /// members as TagRangeListUmacroLocalDevice.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TagRangeListRange {

        private int startRangeField;

        private bool startRangeFieldSpecified;

        private int endRangeField;

        private bool endRangeFieldSpecified;

        private int bitMinimumField;

        private bool bitMinimumFieldSpecified;

        private int bitMaximumField;

        private bool bitMaximumFieldSpecified;

        private int wordMinimumField;

        private bool wordMinimumFieldSpecified;

        private int wordMaximumField;

        private bool wordMaximumFieldSpecified;

        private int longMinimumField;

        private bool longMinimumFieldSpecified;

        private int longMaximumField;

        private bool longMaximumFieldSpecified;

        private int byteMinimumField;

        private bool byteMinimumFieldSpecified;

        private int byteMaximumField;

        private bool byteMaximumFieldSpecified;

        private bool isTalviniaOctetNumberField;

        private bool isTalviniaOctetNumberFieldSpecified;

        private bool isBitDeviceField;

        private bool isBitDeviceFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int StartRange {
            get {
                return this.startRangeField;
            }
            set {
                this.startRangeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartRangeSpecified {
            get {
                return this.startRangeFieldSpecified;
            }
            set {
                this.startRangeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int EndRange {
            get {
                return this.endRangeField;
            }
            set {
                this.endRangeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndRangeSpecified {
            get {
                return this.endRangeFieldSpecified;
            }
            set {
                this.endRangeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int BitMinimum {
            get {
                return this.bitMinimumField;
            }
            set {
                this.bitMinimumField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BitMinimumSpecified {
            get {
                return this.bitMinimumFieldSpecified;
            }
            set {
                this.bitMinimumFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int BitMaximum {
            get {
                return this.bitMaximumField;
            }
            set {
                this.bitMaximumField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BitMaximumSpecified {
            get {
                return this.bitMaximumFieldSpecified;
            }
            set {
                this.bitMaximumFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int WordMinimum {
            get {
                return this.wordMinimumField;
            }
            set {
                this.wordMinimumField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WordMinimumSpecified {
            get {
                return this.wordMinimumFieldSpecified;
            }
            set {
                this.wordMinimumFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int WordMaximum {
            get {
                return this.wordMaximumField;
            }
            set {
                this.wordMaximumField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WordMaximumSpecified {
            get {
                return this.wordMaximumFieldSpecified;
            }
            set {
                this.wordMaximumFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LongMinimum {
            get {
                return this.longMinimumField;
            }
            set {
                this.longMinimumField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongMinimumSpecified {
            get {
                return this.longMinimumFieldSpecified;
            }
            set {
                this.longMinimumFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LongMaximum {
            get {
                return this.longMaximumField;
            }
            set {
                this.longMaximumField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongMaximumSpecified {
            get {
                return this.longMaximumFieldSpecified;
            }
            set {
                this.longMaximumFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ByteMinimum {
            get {
                return this.byteMinimumField;
            }
            set {
                this.byteMinimumField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ByteMinimumSpecified {
            get {
                return this.byteMinimumFieldSpecified;
            }
            set {
                this.byteMinimumFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ByteMaximum {
            get {
                return this.byteMaximumField;
            }
            set {
                this.byteMaximumField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ByteMaximumSpecified {
            get {
                return this.byteMaximumFieldSpecified;
            }
            set {
                this.byteMaximumFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isTalviniaOctetNumber {
            get {
                return this.isTalviniaOctetNumberField;
            }
            set {
                this.isTalviniaOctetNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTalviniaOctetNumberSpecified {
            get {
                return this.isTalviniaOctetNumberFieldSpecified;
            }
            set {
                this.isTalviniaOctetNumberFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isBitDevice {
            get {
                return this.isBitDeviceField;
            }
            set {
                this.isBitDeviceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBitDeviceSpecified {
            get {
                return this.isBitDeviceFieldSpecified;
            }
            set {
                this.isBitDeviceFieldSpecified = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListInput : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListOutput : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListInternalRelay : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListShiftRegister : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListTimer : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListCounter : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListDataRegister : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListLinkRegister : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListAsiInternalRelay : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListSpecialInternalRelay : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListReadOnlySpecialInternalRelay : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListAsiDataRegister : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListExtendedDataRegister : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListSpecialDataRegister : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListExtraDataRegister : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListNonRetentiveDataRegister : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListFunctionBlockRelay : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListAnalogInput : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListIndexRegister : TagRangeListRange {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public class TagRangeListUnknown : TagRangeListRange {
    }
}
