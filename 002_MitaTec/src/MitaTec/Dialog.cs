/*
 * Holds one row of dialog configuration: the speaker, left and right portrait atlas and image
 * paths, the spoken words or a text texture, and delay and duration values for position, scale and
 * alpha tweens plus per-word timing. A row can be filled two ways. CollectDataFromDBC reads a
 * text-table row by column name. CollectDataFromBinary reinterprets a byte record as the
 * fixed-layout DialogRecord and converts each field through DBCUtil with the table. AddToBinary
 * runs the same conversion backwards and appends the record's bytes to table.Records, so the field
 * order of DialogRecord is the binary format that both directions must share.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// Dialog 的摘要说明。
    /// </summary>
    public sealed class Dialog : IData2
    {
        //编号
        public int m_Number;

        //角色
        public int m_UnitId;

        //播放时间
        public float m_IntervalTime;

        //说话人名称
        public string m_SpeakerName;

        //左面印象Atlas路径
        public string m_ImageLeftAtlas;

        //左面印象图片路径
        public string m_ImageLeft;

        //右面印象Atlas路径
        public string m_ImageRightAtlas;

        //右面印象图片路径
        public string m_ImageRight;

        //说话内容
        public string m_Words;

        //文字图片路径
        public string m_TexturePath;

        //offsetBottom从下拿到上,
        public float m_FromOffsetBottom;

        //offsetLeft从左拿到右,
        public float m_FromOffsetLeft;

        //offsetBottom从下拿到上,
        public float m_ToOffsetBottom;

        //offsetLeft从左拿到右,
        public float m_ToOffsetLeft;

        //位置延迟
        public float m_TweenPosDelay;

        //位置移动时间
        public float m_TweenPosDuration;

        //初始缩放,
        public float m_FromScale;

        //结束缩放,
        public float m_ToScale;

        //缩放延迟
        public float m_TweenScaleDelay;

        //缩放时间
        public float m_TweenScaleDuration;

        //开始透明度
        public float m_FromAlpha;

        //结束透明度
        public float m_ToAlpha;

        //透明度延迟
        public float m_TweenAlphaDelay;

        //透明度时间
        public float m_TweenAlphaDuration;

        //毫秒每个字的播放速度。
        public float m_WordDuration;

        /// <summary>
        /// Reads every field by its column name. The last argument of each call is the fallback
        /// value the code supplies: 1.0 for the scale and alpha pairs, and 0 or an empty string for
        /// everything else. Always returns true.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // The ID column becomes m_Number, which GetId returns as this row's key.
            m_Number = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
            m_UnitId = DBCUtil.ExtractNumeric<int>(node, "CastRole", 0);
            m_IntervalTime = DBCUtil.ExtractNumeric<float>(node, "PlayTime", (float)0.0);
            m_SpeakerName = DBCUtil.ExtractString(node, "UnitName", "");
            m_ImageLeftAtlas = DBCUtil.ExtractString(node, "ImgLeft", "");
            m_ImageLeft = DBCUtil.ExtractString(node, "FileLeft", "");
            m_ImageRightAtlas = DBCUtil.ExtractString(node, "ImgRight", "");
            m_ImageRight = DBCUtil.ExtractString(node, "FileRight", "");
            m_Words = DBCUtil.ExtractString(node, "Word", "");
            m_TexturePath = DBCUtil.ExtractString(node, "FileWord", "");
            m_FromOffsetBottom = DBCUtil.ExtractNumeric<float>(node, "StartOffY", (float)0.0);
            m_FromOffsetLeft = DBCUtil.ExtractNumeric<float>(node, "StartOffX", (float)0.0);
            m_ToOffsetBottom = DBCUtil.ExtractNumeric<float>(node, "EndOffY", (float)0.0);
            m_ToOffsetLeft = DBCUtil.ExtractNumeric<float>(node, "EndOffX", (float)0.0);
            m_TweenPosDelay = DBCUtil.ExtractNumeric<float>(node, "PosDelay", (float)0.0);
            m_TweenPosDuration = DBCUtil.ExtractNumeric<float>(node, "PosTime", (float)0.0);
            // Scale and alpha fall back to 1.0 rather than 0, matching the defaults used by
            // CollectDataFromBinary and AddToBinary, so a row without these columns starts and
            // ends at scale 1 and alpha 1.
            m_FromScale = DBCUtil.ExtractNumeric<float>(node, "StartScale", (float)1.0);
            m_ToScale = DBCUtil.ExtractNumeric<float>(node, "EndScale", (float)1.0);
            m_TweenScaleDelay = DBCUtil.ExtractNumeric<float>(node, "ScaleDelay", (float)0.0);
            m_TweenScaleDuration = DBCUtil.ExtractNumeric<float>(node, "ScaleTime", (float)0.0);
            m_FromAlpha = DBCUtil.ExtractNumeric<float>(node, "StartAlpha", (float)1.0);
            m_ToAlpha = DBCUtil.ExtractNumeric<float>(node, "EndAlpha", (float)1.0);
            m_TweenAlphaDelay = DBCUtil.ExtractNumeric<float>(node, "AlphaDelay", (float)0.0);
            m_TweenAlphaDuration = DBCUtil.ExtractNumeric<float>(node, "AlphaTime", (float)0.0);
            // Per the field comment, WordTime holds the playback time per character in
            // milliseconds; it is kept as a float with no unit conversion.
            m_WordDuration = DBCUtil.ExtractNumeric<float>(node, "WordTime", (float)0.0);
            return true;
        }

        /// <summary>
        /// Sequential layout with 25 fields of 4 bytes each (ints and floats) makes a 100-byte
        /// record. Text fields are stored as ints that DBCUtil turns back into strings using the
        /// table. Adding, removing or reordering a field changes the byte format, so ReadRecord,
        /// RecordToBytes, CollectDataFromBinary and AddToBinary must change together.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DialogRecord
        {
            //编号
            internal int Number;

            //角色
            internal int UnitId;

            //播放时间
            internal float IntervalTime;

            //说话人名称
            internal int SpeakerName;

            //左面印象Atlas路径
            internal int ImageLeftAtlas;

            //左面印象图片路径
            internal int ImageLeft;

            //右面印象Atlas路径
            internal int ImageRightAtlas;

            //右面印象图片路径
            internal int ImageRight;

            //说话内容
            internal int Words;

            //文字图片路径
            internal int TexturePath;

            //offsetBottomPosFrom
            internal float FromOffsetBottom;

            //offsetLeftPosFrom
            internal float FromOffsetLeft;

            //offsetBottomPosTo
            internal float ToOffsetBottom;

            //offsetLeftPosTo
            internal float ToOffsetLeft;

            //位置延迟
            internal float TweenPosDelay;

            //位置移动时间
            internal float TweenPosDuration;

            //开始缩放
            internal float FromScale;

            //结束缩放
            internal float ToScale;

            //缩放延迟
            internal float TweenScaleDelay;

            //缩放时间
            internal float TweenScaleDuration;

            //开始透明度
            internal float FromAlpha;

            //结束透明度
            internal float ToAlpha;

            //透明度延迟
            internal float TweenAlphaDelay;

            //透明度时间
            internal float TweenAlphaDuration;

            //字速
            internal float WordDuration;
        }

        /// <summary>
        /// Mirrors CollectDataFromDBC field for field, with the same fallback values, but takes its
        /// input from the record at index in the binary table. Always returns true.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // ReadRecord copies the raw bytes into a struct; the following lines convert each
            // field through DBCUtil rather than using the raw ints and floats directly.
            DialogRecord record = this.ReadRecord(table, index);
            m_Number = DBCUtil.ExtractInt(table, record.Number, 0);
            m_UnitId = DBCUtil.ExtractInt(table, record.UnitId, 0);
            m_IntervalTime = DBCUtil.ExtractFloat(table, record.IntervalTime, 0);
            // The ten text and id fields up to TexturePath are ints in the record, and
            // DBCUtil.ExtractString resolves each one against this same table to get the text.
            m_SpeakerName = DBCUtil.ExtractString(table, record.SpeakerName, "");
            m_ImageLeftAtlas = DBCUtil.ExtractString(table, record.ImageLeftAtlas, "");
            m_ImageLeft = DBCUtil.ExtractString(table, record.ImageLeft, "");
            m_ImageRightAtlas = DBCUtil.ExtractString(table, record.ImageRightAtlas, "");
            m_ImageRight = DBCUtil.ExtractString(table, record.ImageRight, "");
            m_Words = DBCUtil.ExtractString(table, record.Words, "");
            m_TexturePath = DBCUtil.ExtractString(table, record.TexturePath, "");
            m_FromOffsetBottom = DBCUtil.ExtractFloat(table, record.FromOffsetBottom, 0);
            m_FromOffsetLeft = DBCUtil.ExtractFloat(table, record.FromOffsetLeft, 0);
            m_ToOffsetBottom = DBCUtil.ExtractFloat(table, record.ToOffsetBottom, 0);
            m_ToOffsetLeft = DBCUtil.ExtractFloat(table, record.ToOffsetLeft, 0);
            m_TweenPosDelay = DBCUtil.ExtractFloat(table, record.TweenPosDelay, 0);
            m_TweenPosDuration = DBCUtil.ExtractFloat(table, record.TweenPosDuration, 0);
            m_FromScale = DBCUtil.ExtractFloat(table, record.FromScale, 1);
            m_ToScale = DBCUtil.ExtractFloat(table, record.ToScale, 1);
            m_TweenScaleDelay = DBCUtil.ExtractFloat(table, record.TweenScaleDelay, 0);
            m_TweenScaleDuration = DBCUtil.ExtractFloat(table, record.TweenScaleDuration, 0);
            m_FromAlpha = DBCUtil.ExtractFloat(table, record.FromAlpha, 1);
            m_ToAlpha = DBCUtil.ExtractFloat(table, record.ToAlpha, 1);
            m_TweenAlphaDelay = DBCUtil.ExtractFloat(table, record.TweenAlphaDelay, 0);
            m_TweenAlphaDuration = DBCUtil.ExtractFloat(table, record.TweenAlphaDuration, 0);
            m_WordDuration = DBCUtil.ExtractFloat(table, record.WordDuration, 0);
            return true;
        }

        /// <summary>
        /// Builds a DialogRecord by passing each field through DBCUtil.SetValue with the table and
        /// the same default used when reading. For string fields SetValue returns the int that is
        /// stored in the record, so the table must be the one later given to CollectDataFromBinary.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            DialogRecord record = new DialogRecord
            {
                Number = DBCUtil.SetValue(table, m_Number, 0),
                UnitId = DBCUtil.SetValue(table, m_UnitId, 0),
                IntervalTime = DBCUtil.SetValue(table, m_IntervalTime, 0),
                SpeakerName = DBCUtil.SetValue(table, m_SpeakerName, ""),
                ImageLeftAtlas = DBCUtil.SetValue(table, m_ImageLeftAtlas, ""),
                ImageLeft = DBCUtil.SetValue(table, m_ImageLeft, ""),
                ImageRightAtlas = DBCUtil.SetValue(table, m_ImageRightAtlas, ""),
                ImageRight = DBCUtil.SetValue(table, m_ImageRight, ""),
                Words = DBCUtil.SetValue(table, m_Words, ""),
                TexturePath = DBCUtil.SetValue(table, m_TexturePath, ""),
                FromOffsetBottom = DBCUtil.SetValue(table, m_FromOffsetBottom, 0),
                FromOffsetLeft = DBCUtil.SetValue(table, m_FromOffsetLeft, 0),
                ToOffsetBottom = DBCUtil.SetValue(table, m_ToOffsetBottom, 0),
                ToOffsetLeft = DBCUtil.SetValue(table, m_ToOffsetLeft, 0),
                TweenPosDelay = DBCUtil.SetValue(table, m_TweenPosDelay, 0),
                TweenPosDuration = DBCUtil.SetValue(table, m_TweenPosDuration, 0),
                FromScale = DBCUtil.SetValue(table, m_FromScale, 1),
                ToScale = DBCUtil.SetValue(table, m_ToScale, 1),
                TweenScaleDelay = DBCUtil.SetValue(table, m_TweenScaleDelay, 0),
                TweenScaleDuration = DBCUtil.SetValue(table, m_TweenScaleDuration, 0),
                FromAlpha = DBCUtil.SetValue(table, m_FromAlpha, 1),
                ToAlpha = DBCUtil.SetValue(table, m_ToAlpha, 1),
                TweenAlphaDelay = DBCUtil.SetValue(table, m_TweenAlphaDelay, 0),
                TweenAlphaDuration = DBCUtil.SetValue(table, m_TweenAlphaDuration, 0),
                WordDuration = DBCUtil.SetValue(table, m_WordDuration, 0)
            };

            // The record is appended, so its position in table.Records is the index that
            // ReadRecord later uses.
            table.Records.Add(RecordToBytes(record));
        }

        /// <summary>
        /// Returns the ID column value read into m_Number.
        /// </summary>
        public int GetId()
        {
            return m_Number;
        }

        /// <summary>
        /// Pins the byte array and copies its first sizeof(DialogRecord) bytes out as a struct; the
        /// array must be at least that long, as arrays from RecordToBytes are.
        /// </summary>
        private unsafe DialogRecord ReadRecord(BinaryTable table, int index)
        {
            fixed (byte* ptr = table.Records[index]) return *(DialogRecord*)ptr;
        }

        private static unsafe byte[] RecordToBytes(DialogRecord record)
        {
            // Allocates exactly the struct size (100 bytes) so that every record in the table has
            // the same length.
            var array = new byte[sizeof(DialogRecord)];
            fixed (byte* ptr = array) *(DialogRecord*)ptr = record;
            return array;
        }
    }
}
