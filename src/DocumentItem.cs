/*
 * An abstract base for document items with no fields of its own. New builds one of three
 * subclasses from a type value, and the registration lists those subclasses with an empty field
 * array. Every accessor here is empty: reads yield null or the default Number, and writes are
 * ignored at this level.
 */
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;
using System;

namespace BrateVo.DotRike
{
    public abstract partial class DocumentItem
    {
        public virtual DocumentItemType Discriminator => default(DocumentItemType);
        public static DocumentItem New(DocumentItemType disc)
        {
            // Header and OpenUrlButton have their own cases. Text and any unrecognised value give
            // DocumentItemText, so this never returns null.
            switch (disc) {
                case DocumentItemType.Header:
                    return new DocumentItemHeader();
                case DocumentItemType.OpenUrlButton:
                    return new DocumentItemOpenUrlButton();
                case DocumentItemType.Text:
                default:
                    return new DocumentItemText();
            }
        }
    }

    #region IRecordAccessor implementation
    partial class DocumentItem: IRecordAccessor, IRecordNumberAccessor {
        static DocumentItem() {
            TypeRepository.Register(typeof(DocumentItem), new MergedBaseTypeInfo(typeof(DocumentItem), new RecordFieldInfo[] {}, -627231648, new Type[] { typeof(DocumentItemText), typeof(DocumentItemHeader), typeof(DocumentItemOpenUrlButton), }));
        }
        object IRecordAccessor.Get(int index) {
            switch (index) {
                default: return null;
            }
        }
        Number IRecordNumberAccessor.GetNumber(int index) {
            switch (index) {
                default: return default;
            }
        }
        void IRecordAccessor.Set(int index, object value) {
            switch (index) {
            }
        }
        void IRecordNumberAccessor.SetNumber(int index, Number value) {
            switch (index) {
            }
        }
    }
    #endregion

}
