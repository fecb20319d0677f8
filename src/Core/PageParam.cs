/*
 * Holds one page parameter: its name, address, length, description, an SP string, a used flag and
 * a linked DrawRectangle. It is written through ISerializable by key, so the deserializing
 * constructor must read exactly the keys GetObjectData adds. ParamO is never written, so it is
 * always null after a round trip.
 */
using System;
using BizDraw.Objects;
using System.Runtime.Serialization;

namespace BizDraw.Core
{
    [Serializable]
    public class PageParam : ISerializable
    {
        /// <summary>
        /// Fixed label that subclasses may override.
        /// </summary>
        public virtual string Desc { get { return "页面参数"; } }

        public PageParam() { }

        public PageParam(SerializationInfo info, StreamingContext context)
        {
            // Read order matters: a failure in this outer block stops reading, so later fields
            // keep their defaults and the error message is shown rather than thrown.
            try
            {
                this.ParamName = (string)info.GetValue("ParamName", typeof(string));
                // A missing ParamAddress or ParamSP key is swallowed here. If the address is
                // missing, ParamSP is skipped too.
                try
                {
                    this.ParamAddress = (string)info.GetValue("ParamAddress", typeof(string));
                    this.ParamSP = (string)info.GetValue("ParamSP", typeof(string));
                }
                catch
                { }//有些版本不包含ParamSP,为了兼容
                // GetObjectData stores this as a short, so GetInt16 matches.
                this.Paramlen = info.GetInt16("Paramlen");
                this.ParamMS = (string)info.GetValue("ParamMS", typeof(string));
                this.Used = (bool)info.GetValue("Used", typeof(bool));                
            }
            catch (Exception e)
            {
                Globel.MessageShow(e.Message);
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ParamName", this.ParamName);
            info.AddValue("ParamAddress", ParamAddress);
            info.AddValue("Paramlen", Paramlen);
            info.AddValue("ParamMS", ParamMS);
            info.AddValue("Used", Used);
            // AddValue accepts null, so an unset ParamSP is written as null.
            try            {                info.AddValue("ParamSP", ParamSP);            }
            catch           { }//有些版本不包含ParamSP,为了兼容
        }
        /// <summary>
        /// 是否在使用中
        /// </summary>
        public bool Used
        {
            get { return this._Used; }
            set { _Used = value; }
        }
        private bool _Used = false;

        /// <summary>
        /// 对象名称
        /// </summary>
        public string ParamName
        {
            get { return this._ParamName; }
            set { _ParamName = value; }
        }
        private string _ParamName;
        /// <summary>
        /// 对象地址 
        /// </summary>
        public string ParamAddress
        {
            get { return this._ParamAddress; }
            set { _ParamAddress = value; }
        }
        private string _ParamAddress;
        /// <summary>
        /// 对象长度
        /// </summary>
        public short Paramlen
        {
            get { return this._Paramlen; }
            set { _Paramlen = value; }
        }
        private short _Paramlen;

       /// <summary>
       /// 中文描述
       /// </summary>
        public string ParamMS
        {
            get { return this._ParamMS; }
            set { _ParamMS = value; }
        }
        private string _ParamMS;

        public string ParamSP
        {
            get { return this._ParamSP; }
            set { _ParamSP = value; }
        }
        private string _ParamSP;

        /// <summary>
        /// 对象的外观，文本框、滚动条、开关、数据框，如果有列表用数字表示
        /// </summary>
        public DrawRectangle ParamO
        {
            set
            {
                this._ParamObject = value;
            }
            get
            {
                return _ParamObject;
            }
        }
        private DrawRectangle _ParamObject;
    }
}
