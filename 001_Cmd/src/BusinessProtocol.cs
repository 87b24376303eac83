/*
 * Defines protobuf-net message contracts for an order and payment exchange. One message answers
 * with form, goods, product, order and price data. A check request carries an order string, and
 * its response returns token, VIP and product-index data. A pay request sends the order with the
 * rep and rep_sign strings. Each class keeps its values in private backing fields and implements
 * IExtensible through a private extension field, so that unknown fields read from the wire can be
 * held.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace Cmd
{
    [Serializable, ProtoContract(Name = @"BusinessOrder_Response")]
    public class BusinessOrder_Response : IExtensible
    {
        /// <summary>
        /// Stays null until Extensible.GetExtensionObject is called with createIfMissing true. The
        /// helper then creates the object and stores it here.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Each initializer must equal the property's DefaultValue. protobuf-net skips writing a
        /// value equal to that default, and a reader that finds no field keeps the initializer. If
        /// the two differ, a round trip silently changes the value.
        /// </summary>
        private string _formid = "";
        private int _goodsidx = 0;
        private int _goodscount = 0;
        private string _productidx = "";
        private string _order = "";
        private int _price = 0;
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"formid", DataFormat = DataFormat.Default)]
        public string formid
        {
            get { return _formid; }
            set { _formid = value; }
        }
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"goodsidx", DataFormat = DataFormat.TwosComplement)]
        public int goodsidx
        {
            get { return _goodsidx; }
            set { _goodsidx = value; }
        }
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"goodscount", DataFormat = DataFormat.TwosComplement)]
        public int goodscount
        {
            get { return _goodscount; }
            set { _goodscount = value; }
        }
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"productidx", DataFormat = DataFormat.Default)]
        public string productidx
        {
            get { return _productidx; }
            set { _productidx = value; }
        }
        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name = @"order", DataFormat = DataFormat.Default)]
        public string order
        {
            get { return _order; }
            set { _order = value; }
        }
        [DefaultValue(0)]
        [ProtoMember(6, IsRequired = false, Name = @"price", DataFormat = DataFormat.TwosComplement)]
        public int price
        {
            get { return _price; }
            set { _price = value; }
        }

        #region IExtensible 成员
        /// <summary>
        /// This is an explicit interface implementation, so it is reached only through IExtensible.
        /// The field is passed by ref so that the helper can assign the object it creates.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        
    }
    
    
    [Serializable, ProtoContract(Name = @"BusinessCheck_Request")]
    public class BusinessCheck_Request : IExtensible
    {
        private IExtension extensionObject;

        private string _order = "";
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"order", DataFormat = DataFormat.Default)]
        public string order
        {
            get { return _order; }
            set { _order = value; }
        }

        #region IExtensible 成员
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        
    }

    [Serializable, ProtoContract(Name = @"BusinessCheck_Response")]
    public class BusinessCheck_Response : IExtensible
    {
        private IExtension extensionObject;

        private int _token = 0;
        private int _tokennum = 0;
        private int _viplevel = 0;
        private int _vipexp = 0;
        /// <summary>
        /// The list is readonly and exposed without a setter. protobuf-net therefore adds decoded
        /// items to this same instance. Deserializing into an existing object appends to its
        /// contents rather than replacing them.
        /// </summary>
        private readonly List<int> _product_idx_list = new List<int>();
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"token", DataFormat = DataFormat.TwosComplement)]
        public int token
        {
            get { return _token; }
            set { _token = value; }
        }
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"tokennum", DataFormat = DataFormat.TwosComplement)]
        public int tokennum
        {
            get { return _tokennum; }
            set { _tokennum = value; }
        }
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"viplevel", DataFormat = DataFormat.TwosComplement)]
        public int viplevel
        {
            get { return _viplevel; }
            set { _viplevel = value; }
        }
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired = false, Name = @"vipexp", DataFormat = DataFormat.TwosComplement)]
        public int vipexp
        {
            get { return _vipexp; }
            set { _vipexp = value; }
        }
        /// <summary>
        /// This member has no DefaultValue, and an empty list writes nothing. Because IsPacked is
        /// not set, each element is written as its own field-5 entry. For example, [3, 7] becomes
        /// two separate tag-value pairs.
        /// </summary>
        [ProtoMember(5, Name = @"product_idx_list", DataFormat = DataFormat.TwosComplement)]
        public List<int> product_idx_list
        {
            get { return _product_idx_list; }
        }

        #region IExtensible 成员
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        
    }
    /// <summary>
    /// The pay request keeps a fixed wire layout. Tags 1 to 3, not the interleaved order of the
    /// declarations, define how the fields are encoded. Renumbering a tag breaks compatibility with
    /// peers that already use it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BusinessPay_Request")]
    public class BusinessPay_Request : IExtensible
    {
        private IExtension extensionObject;

        private string _order = "";
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"order", DataFormat = DataFormat.Default)]
        public string order
        {
            get { return _order; }
            set { _order = value; }
        }
        private string _rep = "";
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"rep", DataFormat = DataFormat.Default)]
        public string rep
        {
            get { return _rep; }
            set { _rep = value; }
        }
        private string _rep_sign = "";
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"rep_sign", DataFormat = DataFormat.Default)]
        public string rep_sign
        {
            get { return _rep_sign; }
            set { _rep_sign = value; }
        }

        #region IExtensible 成员
        /// <summary>
        /// This is the same lazy extension-object pattern as the other messages, and it is held per
        /// instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        
    }
}
