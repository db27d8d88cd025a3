/*
 * Holds one stored signature record in SignatureData: identifiers, device and file details,
 * pressure unit, creation time, the data text, user, tag, comment and a guid. Each value sits in a
 * private field behind a plain get/set property. SignatureDataField gives property names as string
 * constants for defining queries by name. It lists twelve of the fifteen properties and has no
 * entries for PressureUnit, Comment or Guid.
 */
using System;
using DataAnalysisModule;
namespace SytaNix.Signature
{
    /// <summary>
    /// Every field is of a serializable type (string, long, nullable long, DateTime, enum), so
    /// runtime serialization covers the whole object, private fields included.
    /// </summary>
    [Serializable]
    public class SignatureData
    {
		private long _ID;
		private string _SerialNumber;
		private string _Type;
		private string _ManufacturerID;
		private string _DeviceTypeID;
		private string _DeviceID;
		private string _Filename;
		private EPressureUnitType _PressureUnit;
		private DateTime _CreateTime;
		private string _Data;
		/// <summary>
		/// Nullable, unlike _ID, so a record can carry no value here.
		/// </summary>
		private long? _SequencerTaskExecutionID;
		private string _UserName;
		private string _Tag;
		private string _Comment;
		private string _guid;

		/// <summary>
		/// Most properties are virtual and can be overridden by subclasses; PressureUnit and Guid
		/// are not.
		/// </summary>
		public virtual long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public virtual string SerialNumber
		{
			get { return _SerialNumber; }
			set { _SerialNumber = value; }
		}

		public virtual string Type
		{
			get { return _Type; }
			set { _Type = value; }
		}

		public virtual string ManufacturerID
		{
			get { return _ManufacturerID; }
			set { _ManufacturerID = value; }
		}

		public virtual string DeviceTypeID
		{
			get { return _DeviceTypeID; }
			set { _DeviceTypeID = value; }
		}

		public virtual string DeviceID
		{
			get { return _DeviceID; }
			set { _DeviceID = value; }
		}

		public virtual string Filename
		{
			get { return _Filename; }
			set { _Filename = value; }
		}

		public EPressureUnitType PressureUnit
		{
			get { return _PressureUnit; }
			set { _PressureUnit = value; }
		}

		public virtual DateTime CreateTime
		{
			get { return _CreateTime; }
			set { _CreateTime = value; }
		}

		public virtual string Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		public virtual long? SequencerTaskExecutionID
		{
			get { return _SequencerTaskExecutionID; }
			set { _SequencerTaskExecutionID = value; }
		}

		public virtual string UserName
		{
			get { return _UserName; }
			set { _UserName = value; }
		}

		public virtual string Tag
		{
			get { return _Tag; }
			set { _Tag = value; }
		}

		public virtual string Comment
		{
			get { return _Comment; }
			set { _Comment = value; }
		}

		public string Guid
		{
			get { return _guid; }
			set { _guid = value; }
		}

    }

    #region SignatureDataField: 采用与NHibernate操作的类似属性名的SignatureData字段标识（用于查询定义）
    public sealed class SignatureDataField
    {
        /// <summary>
        /// Public constructor, though every member is static and is read without an instance.
        /// </summary>
        public SignatureDataField()
        { }

        #region Properties

        /// <summary>
        /// Each string equals the matching SignatureData property name, so renaming a property
        /// there requires changing the constant here.
        /// </summary>
        public static readonly string ID = "ID";
        public static readonly string SerialNumber = "SerialNumber";
        public static readonly string Type = "Type";
        public static readonly string ManufacturerID = "ManufacturerID";
        public static readonly string DeviceTypeID = "DeviceTypeID";
        public static readonly string DeviceID = "DeviceID";
        public static readonly string Filename = "Filename";
        public static readonly string CreateTime = "CreateTime";
        public static readonly string Data = "Data";
        public static readonly string SequencerTaskExecutionID = "SequencerTaskExecutionID";
        public static readonly string UserName = "UserName";
        public static readonly string Tag = "Tag";

        #endregion

    }
    #endregion
}
