/*
 * Marks a document item as the OpenUrlButton kind with no fields of its own. Its static
 * constructor registers the tag with the type repository, along with a factory that makes an empty
 * instance. The record accessors answer every index with null or default and ignore every write.
 */
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public partial class DocumentItemOpenUrlButton : DocumentItem
    {
        /// <summary>
        /// Must agree with the OpenUrlButton tag used in the registration and in DocumentItem.New.
        /// </summary>
        public override DocumentItemType Discriminator => DocumentItemType.OpenUrlButton;

    }

    #region IRecordAccessor implementation
    partial class DocumentItemOpenUrlButton: IRecordAccessor, IRecordNumberAccessor {
        static DocumentItemOpenUrlButton() {
            // Registers the tag only; no field of this kind is read.
            TypeRepository.Register(typeof(DocumentItemOpenUrlButton), new MergedChildTypeInfo(typeof(DocumentItemOpenUrlButton), new RecordFieldInfo[] {
            }, -2081653917, () => new DocumentItemOpenUrlButton(), (int)DocumentItemType.OpenUrlButton));
        }
        /// <summary>
        /// Every index returns null, since the registration lists no fields.
        /// </summary>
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
        /// <summary>
        /// Writes by index are dropped for every index, so a record read into this kind keeps
        /// nothing but its tag.
        /// </summary>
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
