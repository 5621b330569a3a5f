/*
 * A document item holding a single string, tagged with the Header type value that New maps to this
 * class. The registration gives Text index 0, with a factory and the Header value as an int. Only
 * Get and Set reach Text, since the number accessors handle no index.
 */
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public partial class DocumentItemHeader : DocumentItem
    {
        public override DocumentItemType Discriminator => DocumentItemType.Header;
        public string Text { get; set; }
        /// <summary>
        /// Text stays null when no argument is passed, which is also the state the registered
        /// factory creates.
        /// </summary>
        public DocumentItemHeader(string text = default(string))
        {
            Text = text;
        }

    }

    #region IRecordAccessor implementation
    partial class DocumentItemHeader: IRecordAccessor, IRecordNumberAccessor {
        static DocumentItemHeader() {
            TypeRepository.Register(typeof(DocumentItemHeader), new MergedChildTypeInfo(typeof(DocumentItemHeader), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(string), "text", 0, false),
            }, -916939827, () => new DocumentItemHeader(), (int)DocumentItemType.Header));
        }
        object IRecordAccessor.Get(int index) {
            switch (index) {
                case 0: return Text;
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
                case 0: Text = (string)value; break;
            }
        }
        void IRecordNumberAccessor.SetNumber(int index, Number value) {
            switch (index) {
            }
        }
    }
    #endregion

}
