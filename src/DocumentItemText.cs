using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public partial class DocumentItemText : DocumentItem
    {
        /// <summary>
        /// Must agree with the Text tag used in the registration and in DocumentItem.New.
        /// </summary>
        public override DocumentItemType Discriminator => DocumentItemType.Text;

    }

    #region IRecordAccessor implementation
    partial class DocumentItemText: IRecordAccessor, IRecordNumberAccessor {
        static DocumentItemText() {
            // Registers the tag only; no field of this kind is read.
            TypeRepository.Register(typeof(DocumentItemText), new MergedChildTypeInfo(typeof(DocumentItemText), new RecordFieldInfo[] {
            }, 1430722051, () => new DocumentItemText(), (int)DocumentItemType.Text));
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
