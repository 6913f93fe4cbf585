using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;




namespace Pribeza.Quest2.CommonLibrary.Classes {
    #region Badge
    [Serializable]
    public class Badge : DatabaseObjectWithName {
        private string _description		    = "";
        private string _paramXML			= "";
        private int _enumType			    = 1;
        private byte[] _background			= null;

        [NonSerialized]
        public BadgeData badgeData			= new BadgeData();

        #region properties
        [GetFromDB]
        [SetToDB]
        public string DescriptionEnt {
            get { return _description; }
            set { _description = value; }
        }
        [GetFromDB]
        [SetToDB]
        public string Parameters_XML {
            get { return _paramXML; }
            set {
                _paramXML = value;
                try {
                    if ( _paramXML == null || _paramXML.Length==0) {
                        badgeData = null;
                        return;
                    }
                    TextReader tReader	 = new StringReader(_paramXML);
                    XmlSerializer xmlSer = new XmlSerializer(typeof(BadgeData));
                    badgeData			 = (BadgeData)xmlSer.Deserialize(tReader);
                    tReader.Close();
                }
                catch {
                }
            }
        }

        [GetFromDB]
        [SetToDB]
        public byte[] Background {
            get { return _background; }
            set	{ _background = value; }
        }

        [GetFromDB]
        [SetToDB]
        public int Type {
            get { return _enumType; }
            set { _enumType = value; }
        }

        public string GridDescription {
            get {
                return (_description=="")?null:_description;
            }
        }

        public string TypeForGrid {
            get {
                switch ( _enumType ) {
                    case 2:  return "Автомобиль"; 
                    case 1: return "Пользователь"; 
                    default: return "???"; 
                }
            }
        }		
        #endregion

        #region constructors
        public Badge() : base( "", 64){}
        #endregion

        #region methods
        public override string GetDifferenceString(DatabaseObject oldObject) {
			string resultStr = base.GetDifferenceString(oldObject);
			Badge dwt = oldObject as Badge;
			if (dwt != null) {
				bool templateChanged = false;
				if ( dwt.DescriptionEnt != this.DescriptionEnt) { templateChanged = true; }
				if ( templateChanged) { resultStr += "шаблон_пропуска_изменен"; }
			}
			return resultStr;
		} //end of GetDifferenceString


        public bool FillFromDatabaseObject( DatabaseObject obj, LicenceDescrition lic) {
            ArrayList fs = new ArrayList();
            PropertyInfo[] pis = obj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach ( PropertyInfo pi in pis) {
                UseInBadgeAttribute uibAttr = (UseInBadgeAttribute)Attribute.GetCustomAttribute(pi, typeof(UseInBadgeAttribute));//, false
                if ( uibAttr != null) {
                    bool visible = true;
                    string licprop = uibAttr.LicencePropertyName;
                    if ( licprop!= null && licprop != "") {
                        visible = false;
                        if ( lic != null) {
                            visible = (bool)lic.GetType().GetProperty(licprop).GetValue(lic, null);
                        }							
                    }
                    if ( visible) {
                        if ( badgeData == null) { badgeData = new BadgeData(); }
                        BadgeField nbf = null;
                        foreach ( BadgeField bf in badgeData.Fields) {
                            if ( bf.FieldName == pi.Name) { nbf = bf; }
                        }
                        if ( nbf == null) {
                            Type tp		= pi.PropertyType;
                            object addt = null;
                            if ( tp == typeof(UserPhoto) || tp == typeof(byte[]) || tp == typeof(System.Data.SqlTypes.SqlBinary))
                                addt = new BadgeFieldImage();
                            else if ( tp == typeof(System.DateTime))
                                addt = new BadgeFieldDateTime();
                            else
                                addt = new BadgeFieldText();
                            nbf = new BadgeField();
                            nbf.FieldName = pi.Name;
                            nbf.MoreData = addt;
                        }						
                        nbf.PublicName	= uibAttr.PublicName;
                        nbf.Value		= pi.GetValue(obj, null);
                        fs.Add(nbf);
                    }
                }
            }
            if ( badgeData == null) { badgeData = new BadgeData(); }
            badgeData.Fields = fs;
            return true;
        }

        public bool PrepareFields( LicenceDescrition lic) {
            bool retval = false;
            if ( badgeData == null) {badgeData = new BadgeData();}
            // если чего-то нету, то убираем, если изменилось - изменяем имя и 
            for ( int i = 0; i < badgeData.Fields.Count; i++ ) {
                BadgeField bf = (BadgeField)badgeData.Fields[i];
                PropertyInfo pi = typeof(User).GetProperty(bf.FieldName);
                if ( pi != null) {
                    UseInBadgeAttribute uibAttr =  (UseInBadgeAttribute)Attribute.GetCustomAttribute(pi, typeof(UseInBadgeAttribute));//, false
                    if ( uibAttr != null) {
                        bool visible = true;
                        string licprop = uibAttr.LicencePropertyName;
                        if ( licprop!= null && licprop != "") {
                            visible = false;
                            if ( lic != null) {
                                visible = (bool)lic.GetType().GetProperty(licprop).GetValue(lic, null);
                            }
                        }
                        if ( visible) {
                            bf.PublicName = uibAttr.PublicName;
                            continue;
                        }
                    }
                }
                badgeData.Fields.RemoveAt(i);
                i--;
                retval = true;
            }
            foreach( PropertyInfo pi in typeof(User).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                UseInBadgeAttribute uibAttr = (UseInBadgeAttribute)Attribute.GetCustomAttribute(pi, typeof(UseInBadgeAttribute));//, false
                if ( uibAttr != null) {
                    bool visible = true;
                    string licprop = uibAttr.LicencePropertyName;
                    if ( licprop!= null && licprop != "") {
                        visible = false;
                        if ( lic != null) {
                            visible = (bool)lic.GetType().GetProperty(licprop).GetValue(lic, null);
                        }
                    }
                    if ( visible) {
                        BadgeField nbf = null;
                        foreach ( BadgeField bf in badgeData.Fields) {
                            if ( bf.FieldName == pi.Name)
                            {
                                bf.PublicName = uibAttr.PublicName; nbf = bf; 
                            }
                        }
                        if ( nbf == null) {
                            Type tp = pi.PropertyType;
                            object addt = null;
                            if ( tp == typeof(UserPhoto) || tp == typeof(byte[]) || tp == typeof(System.Data.SqlTypes.SqlBinary))
                                addt = new BadgeFieldImage();
                            else if ( tp == typeof(System.DateTime))
                                addt = new BadgeFieldDateTime();
                            else
                                addt = new BadgeFieldText();
                            nbf = new BadgeField();
                            nbf.FieldName = pi.Name;
                            nbf.PublicName = uibAttr.PublicName;
                            nbf.MoreData = addt;
                            badgeData.Fields.Add(nbf);
                            retval = true;
                        }						
                    }
                }
            }
            return retval;
        }
        #endregion		

        #region clone methods
        public override object Clone() {
            Badge clonObj = base.Clone() as Badge;
			
            if ( clonObj == null) {return clonObj;}
			
            clonObj.DescriptionEnt = string.Copy(this.DescriptionEnt);
            clonObj.Type = this.Type;
			
            if ( this.Background != null) {clonObj.Background = (byte[])Background.Clone();}
            clonObj.Parameters_XML = (this.Parameters_XML == null) ? null : string.Copy(this.Parameters_XML);
						
            return clonObj;
        }
        #endregion
		
        #region overriden methods for event, badgeData
        public override void PrepareForSendToBD(ObjectOperation objOper, int operatorId, int extSystemTypeID) {
			
            if ( objOper != ObjectOperation.Remove) {
				XmlSerializer xmlSer		= new XmlSerializer(typeof(BadgeData));
				System.IO.TextWriter tWriter	= new System.IO.StringWriter();
				xmlSer.Serialize(tWriter, badgeData);
				_paramXML						= tWriter.ToString();
				tWriter.Close();				
			}
           
			base.PrepareForSendToBD(objOper, operatorId, extSystemTypeID);
        }
        #endregion

    } //end of class Badge


    #endregion

    #region BadgeDesign
	[Serializable]
	[XmlInclude(typeof(BadgeFieldImage))]				// атрибут для сериализации XML
	[XmlInclude(typeof(BadgeField))]				// атрибут для сериализации XML
	[XmlInclude(typeof(BadgeFieldText))]				// атрибут для сериализации XML
	[XmlInclude(typeof(BadgeFieldDateTime))]				// атрибут для сериализации XML
    public class BadgeData {
        
        public const int DefaultWidthCar=100;
        public const int DefaultHeightCar=70;
        public const int DefaultWidthUser=86;
        public const int DefaultHeightUser=54;

        [XmlElement(ElementName="Width")]
        public int Width {
            get { return _width; }
            set { _width = value; }
        }
        [XmlElement(ElementName="Height")]
        public int Height {
            get { return _height; }
            set { _height = value; }
        }
        [XmlElement(ElementName="ColorBack")]
        public string ColorBackXML {
            get { return System.Drawing.ColorTranslator.ToHtml(colorBack); }
            set {
                try {
                    colorBack = System.Drawing.ColorTranslator.FromHtml(value);
                }
                catch {
                    colorBack = System.Drawing.Color.Black;
                }
            }
        }

		[XmlIgnore]
        private int _width = 86;
        [XmlIgnore]
        private int _height = 54;

        [XmlIgnore]
		public System.Drawing.Color	colorBack  = System.Drawing.Color.White;
        [XmlElement(ElementName="Fields")]
        public		ArrayList		Fields	   = new ArrayList();

        #region constructors
        public BadgeData() {
        }
        #endregion

    } //end of class BadgeData



	[Serializable]
	[XmlInclude(typeof(BadgeFieldDateTime))]				// атрибут для сериализации XML
	[XmlInclude(typeof(BadgeFieldText))]				// атрибут для сериализации XML
	[XmlInclude(typeof(BadgeFieldImage))]				// атрибут для сериализации XML
    public class BadgeField {
        #region properties
        [XmlElement(ElementName="FieldName")]
		public string FieldName {
            get	{return _name;}
            set	{_name	=	value;}
        }
        [XmlIgnore]
        public string PublicName {
            get	{return _publicName;}
            set	{_publicName=value;}
        }
        [XmlIgnore]
        public object Value {
            get {return _value;}
            set {_value=value;}
        }
        [XmlElement(ElementName="Top")]
        public int Top {
            get	{return _top;}
            set	{_top=value;}
        }
        [XmlElement(ElementName="Left")]
        public int Left {
            get {return _left;}
            set {_left=value;}
        }
        [XmlElement(ElementName="InUse")]
        public bool InUse {
            get	{return _inUse;}
            set	{_inUse=value;}
        }

        [XmlElement(ElementName="MoreData")]
        public object MoreData {
            get {return _moreData;}
            set {_moreData=value;}
        }
        #endregion        

        [XmlIgnore]
        private string _name = null;
        [XmlIgnore]
        private string _publicName = null;
        [XmlIgnore]
        private object _value = null;
        [XmlIgnore]
        private int _top = 0;
        [XmlIgnore]
        private int _left = 0;
        [XmlIgnore]
        private bool _inUse = false;
        [XmlIgnore]
        private object _moreData = null;

        #region constructors
        public BadgeField() {
        }
        #endregion

    } //end of class BadgeField


    [Serializable]
    public class BadgeFieldText {
        #region properties
        [XmlIgnore]
        public Color  color	= System.Drawing.Color.Black;
        [XmlIgnore]
        public Font   font	= new System.Drawing.Font("Arial", 12);

        [XmlElement(ElementName="Color")]
        public string  ColorXML	{
            get {return System.Drawing.ColorTranslator.ToHtml(color);}
            set {
                try {
                    color = System.Drawing.ColorTranslator.FromHtml(value);
                }
                catch {
                    color = System.Drawing.Color.Black;
                }
            }
        }
        [XmlElement(ElementName="Font")]
        public string FontXML {
            get	{return FontConverter.ToBase64String(font);}
            set	{font=FontConverter.FromBase64String(value);}
        }
        #endregion

        #region constructors
        public BadgeFieldText(){}
        #endregion
    } //end of class BadgeFieldText


    [Serializable]
    public class BadgeFieldDateTime {
        #region properties
		[XmlIgnore]
		public Color  color	= System.Drawing.Color.Black;
        [XmlIgnore]
		public Font   font	= new System.Drawing.Font("Arial", 12);
        [XmlIgnore]
        string _format = "d";

        [XmlElement(ElementName="Color")]
        public string  ColorXML	{
            get {return System.Drawing.ColorTranslator.ToHtml(color);	}
			
            set {
                try 
                {
                    color = System.Drawing.ColorTranslator.FromHtml(value);
                }
                catch 
                {
                    color = System.Drawing.Color.Black;
                }
            }
        }
        [XmlElement(ElementName="Font")]
        public string FontXML {
            get			{	return FontConverter.ToBase64String(font);	}
            set			{	font=FontConverter.FromBase64String(value);	}
        }
        [XmlElement(ElementName="Format")]
        public string Format {
            get		{return _format;}
            set		{_format=value;}
        }
        #endregion

        #region constructors
        public BadgeFieldDateTime(){}
        #endregion

    } //end of class BadgeFieldDateTime

	[Serializable]
	public class BadgeFieldImage	{
        #region properties
        [XmlIgnore]
        int _width  = 30;
        [XmlIgnore]
        int _height = 40;


        [XmlElement(ElementName="Width")]
        public int Width {
            get { return _width; }
            set { _width = value; }
        }
        [XmlElement(ElementName="Height")]
        public int Height {
            get	{ return _height; }
            set	{ _height = value; }
        }
        #endregion

        #region constructors
        public BadgeFieldImage(){}
        #endregion
	} // end of class BadgeFieldImage

    #endregion


} //end of namespace Pribeza.Quest2.CommonLibrary.Classes
