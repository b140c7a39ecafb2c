using System;
using System.Xml.Serialization;

namespace DataFileManager.ConfigurationManagement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="xsdTagRange", IsNullable=false)]

    public class TagRangeList
    {

        private TagRangeListInput[] inputField;

        private TagRangeListOutput[] outputField;

        private TagRangeListInternalRelay[] internalRelayField;

        private TagRangeListShiftRegister[] shiftRegisterField;

        private TagRangeListTimer[] timerField;

        private TagRangeListCounter[] counterField;

        private TagRangeListDataRegister[] dataRegisterField;

        private TagRangeListLinkRegister[] linkRegisterField;

        private TagRangeListAsiInternalRelay[] asiInternalRelayField;

        private TagRangeListSpecialInternalRelay[] specialInternalRelayField;

        private TagRangeListReadOnlySpecialInternalRelay[] readOnlySpecialInternalRelayField;

        private TagRangeListAsiDataRegister[] asiDataRegisterField;

        private TagRangeListExtendedDataRegister[] extendedDataRegisterField;

        private TagRangeListSpecialDataRegister[] specialDataRegisterField;

        private TagRangeListExtraDataRegister[] extraDataRegisterField;

        private TagRangeListNonRetentiveDataRegister[] nonRetentiveDataRegister;

        private TagRangeListFunctionBlockRelay[] functionBlockDataRegisterFiled;

        private TagRangeListAnalogInput[] analogInputDataRegisterFiled;

        private TagRangeListIndexRegister[] indexRegisterField;

        private TagRangeListUmacroLocalDevice[] umacroLocalDeviceField;

        private TagRangeListUnknown[] unknownField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Input", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListInput[] Input
        {
            get
            {
                return this.inputField;
            }
            set
            {
                this.inputField = value;
            }
        
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Output", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListOutput[] Output
        {
            get
            {
                return this.outputField;
            }
            set
            {
                this.outputField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InternalRelay", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListInternalRelay[] InternalRelay
        {
            get
            {
                return this.internalRelayField;
            }
            set
            {
                this.internalRelayField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ShiftRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListShiftRegister[] ShiftRegister
        {
            get
            {
                return this.shiftRegisterField;
            }
            set
            {
                this.shiftRegisterField = value;
            }
        }

        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Timer", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListTimer[] Timer
        {
            get
            {
                return this.timerField;
            }
            set
            {
                this.timerField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Counter", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListCounter[] Counter
        {
            get
            {
                return this.counterField;
            }
            set
            {
                this.counterField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListDataRegister[] DataRegister
        {
            get
            {
                return this.dataRegisterField;
            }
            set
            {
                this.dataRegisterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LinkRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListLinkRegister[] LinkRegister
        {
            get
            {
                return this.linkRegisterField;
            }
            set
            {
                this.linkRegisterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AsiInternalRelay", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListAsiInternalRelay[] AsiInternalRelay
        {
            get
            {
                return this.asiInternalRelayField;
            }
            set
            {
                this.asiInternalRelayField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SpecialInternalRelay", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListSpecialInternalRelay[] SpecialInternalRelay
        {
            get
            {
                return this.specialInternalRelayField;
            }
            set
            {
                this.specialInternalRelayField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReadOnlySpecialInternalRelay", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListReadOnlySpecialInternalRelay[] ReadOnlySpecialInternalRelay
        {
            get
            {
                return this.readOnlySpecialInternalRelayField;
            }
            set
            {
                this.readOnlySpecialInternalRelayField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AsiDataRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListAsiDataRegister[] AsiDataRegister
        {
            get
            {
                return this.asiDataRegisterField;
            }
            set
            {
                this.asiDataRegisterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExtendedDataRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListExtendedDataRegister[] ExtendedDataRegister
        {
            get
            {
                return this.extendedDataRegisterField;
            }
            set
            {
                this.extendedDataRegisterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SpecialDataRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListSpecialDataRegister[] SpecialDataRegister
        {
            get
            {
                return this.specialDataRegisterField;
            }
            set
            {
                this.specialDataRegisterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExtraDataRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListExtraDataRegister[] ExtraDataRegister
        {
            get
            {
                return this.extraDataRegisterField;
            }
            set
            {
                this.extraDataRegisterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NonRetentiveDataRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListNonRetentiveDataRegister[] NonRetentiveDataRegister
        {
            get
            {
                return this.nonRetentiveDataRegister;
            }
            set
            {
                this.nonRetentiveDataRegister = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FunctionBlockDataRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListFunctionBlockRelay[] FunctionBlock
        {
            get
            {
                return this.functionBlockDataRegisterFiled;
            }
            set
            {
                this.functionBlockDataRegisterFiled = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AnalogInputDataRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListAnalogInput[] AnalogInput
        {
            get
            {
                return this.analogInputDataRegisterFiled;
            }
            set
            {
                this.analogInputDataRegisterFiled = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IndexRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListIndexRegister[] IndexRegister
        {
            get
            {
                return this.indexRegisterField;
            }
            set
            {
                this.indexRegisterField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UmacroLocalDevice", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListUmacroLocalDevice[] UmacroLocalDevice
        {
            get
            {
                return this.umacroLocalDeviceField;
            }
            set
            {
                this.umacroLocalDeviceField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Unknown", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListUnknown[] Unknown
        {
            get
            {
                return this.unknownField;
            }
            set
            {
                this.unknownField = value;
            }
        }
    }
}
