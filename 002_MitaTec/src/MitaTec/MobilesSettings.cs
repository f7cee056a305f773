/*
 * Describes one row of mobile display and audio settings and moves it between three forms: a DBC
 * row, a fixed-size binary record and the public fields. CollectDataFromDBC reads the named
 * columns col1 to col17. CollectDataFromBinary reinterprets one stored byte array as
 * MobilesSettingsRecord and decodes each field. AddToBinary encodes the fields back into a record
 * and appends its bytes to the table. Each field gets the same fallback value on all three paths,
 * so changing one default means changing it in the other two as well.
 */
using System;
using System.Runtime.InteropServices;
using MitaTec;
using StrLine = System.String;
namespace MitaTec
{
    [StructLayout(LayoutKind.Sequential)]
    sealed public class MobilesSettings : IData2
    {

        public int m_Id;
        public float m_FrameRate;
        public bool m_Music;
        public bool m_SoundEffect;
        public bool m_ScreenLight;
        public bool m_DamageNum;
        public bool m_HeadMsg;
        public bool m_SkillEffect;
        public int m_SceneDetail;
        public bool m_ShieldTransParent;
        public bool m_Fog;
        public bool m_NewBieGuid;
        public int m_TransParentsLv;
        public int m_FrameLv;
        public int m_Pattern;
        public float m_PlayerNumPercent;
        public int m_DisPlayLv;

        /// <summary>
        /// Binary image of one row, whose field order fixes the byte layout, so reordering or
        /// inserting fields would misread records written in the old order. Every field is a 4-byte
        /// int or float, so with default packing the record is 17 × 4 = 68 bytes. The class's bools
        /// are stored here as int.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 0)]
        struct MobilesSettingsRecord
        {
            public int Id;
            public float FrameRate;
            public int Music;
            public int SoundEffect;
            public int ScreenLight;
            public int DamageNum;
            public int HeadMsg;
            public int SkillEffect;
            public int SceneDetail;
            public int ShieldTransParent;
            public int Fog;
            public int NewBieGuid;
            public int TransParentsLv;
            public int FrameLv;
            public int Pattern;
            public float PlayerNumPercent;
            public int DisPlayLv;
        }

        /// <summary>
        /// Columns map in order, col1 to m_Id through col17 to m_DisPlayLv. The third argument is
        /// the fallback handed to DBCUtil, for example 1 for m_SceneDetail and -1 for m_Pattern.
        /// Always returns true.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {

            m_Id = DBCUtil.ExtractNumeric<int>(node, "col1", 0);
            m_FrameRate = DBCUtil.ExtractNumeric<float>(node, "col2", 0f);
            m_Music = DBCUtil.ExtractBool(node, "col3", false);
            m_SoundEffect = DBCUtil.ExtractBool(node, "col4", false);
            m_ScreenLight = DBCUtil.ExtractBool(node, "col5", false);
            m_DamageNum = DBCUtil.ExtractBool(node, "col6", false);
            m_HeadMsg = DBCUtil.ExtractBool(node, "col7", false);
            m_SkillEffect = DBCUtil.ExtractBool(node, "col8", false);
            m_SceneDetail = DBCUtil.ExtractNumeric<int>(node, "col9", 1);
            m_ShieldTransParent = DBCUtil.ExtractBool(node, "col10", false);
            m_Fog = DBCUtil.ExtractBool(node, "col11", false);
            m_NewBieGuid = DBCUtil.ExtractBool(node, "col12", false);
            m_TransParentsLv = DBCUtil.ExtractNumeric<int>(node, "col13", 1);
            m_FrameLv = DBCUtil.ExtractNumeric<int>(node, "col14", 1);
            m_Pattern = DBCUtil.ExtractNumeric<int>(node, "col15", -1);
            m_PlayerNumPercent = DBCUtil.ExtractNumeric<float>(node, "col16", 1);
            m_DisPlayLv = DBCUtil.ExtractNumeric<int>(node, "col17", 0);
            return true;
        }

        /// <summary>
        /// Each raw record value is decoded through DBCUtil together with the table, using the same
        /// fallbacks as CollectDataFromDBC. Always returns true.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            var src = _FromBytes(table, index);

            m_Id = DBCUtil.ExtractInt(table, src.Id, 0);
            m_FrameRate = DBCUtil.ExtractFloat(table, src.FrameRate, 0f);
            m_Music = DBCUtil.ExtractBool(table, src.Music, false);
            m_SoundEffect = DBCUtil.ExtractBool(table, src.SoundEffect, false);
            m_ScreenLight = DBCUtil.ExtractBool(table, src.ScreenLight, false);
            m_DamageNum = DBCUtil.ExtractBool(table, src.DamageNum, false);
            m_HeadMsg = DBCUtil.ExtractBool(table, src.HeadMsg, false);
            m_SkillEffect = DBCUtil.ExtractBool(table, src.SkillEffect, false);
            m_SceneDetail = DBCUtil.ExtractInt(table, src.SceneDetail, 1);
            m_ShieldTransParent = DBCUtil.ExtractBool(table, src.ShieldTransParent, false);
            m_Fog = DBCUtil.ExtractBool(table, src.Fog, false);
            m_NewBieGuid = DBCUtil.ExtractBool(table, src.NewBieGuid, false);
            m_TransParentsLv = DBCUtil.ExtractInt(table, src.TransParentsLv, 1);
            m_FrameLv = DBCUtil.ExtractInt(table, src.FrameLv, 1);
            m_Pattern = DBCUtil.ExtractInt(table, src.Pattern, -1);
            m_PlayerNumPercent = DBCUtil.ExtractFloat(table, src.PlayerNumPercent, 1);
            m_DisPlayLv = DBCUtil.ExtractInt(table, src.DisPlayLv, 0);
            return true;
        }
        /// <summary>
        /// Each field is encoded through DBCUtil.SetValue with the table and the fallback used when
        /// reading. The resulting record's bytes are appended as a new entry of table.Records.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {

            MobilesSettingsRecord p = new MobilesSettingsRecord
            { 
                Id = DBCUtil.SetValue(table, m_Id, 0),
                FrameRate = DBCUtil.SetValue(table, m_FrameRate, 0f),
                Music = DBCUtil.SetValue(table, m_Music, false),
                SoundEffect = DBCUtil.SetValue(table, m_SoundEffect, false),
                ScreenLight = DBCUtil.SetValue(table, m_ScreenLight, false),
                DamageNum = DBCUtil.SetValue(table, m_DamageNum, false),
                HeadMsg = DBCUtil.SetValue(table, m_HeadMsg, false),
                SkillEffect = DBCUtil.SetValue(table, m_SkillEffect, false),
                SceneDetail = DBCUtil.SetValue(table, m_SceneDetail, 1),
                ShieldTransParent = DBCUtil.SetValue(table, m_ShieldTransParent, false),
                Fog = DBCUtil.SetValue(table, m_Fog, false),
                NewBieGuid = DBCUtil.SetValue(table, m_NewBieGuid, false),
                TransParentsLv = DBCUtil.SetValue(table, m_TransParentsLv, 1),
                FrameLv = DBCUtil.SetValue(table, m_FrameLv, 1),
                Pattern = DBCUtil.SetValue(table, m_Pattern, -1),
                PlayerNumPercent = DBCUtil.SetValue(table, m_PlayerNumPercent, 1f),
                DisPlayLv = DBCUtil.SetValue(table, m_DisPlayLv, 0),
            };

            var bytes = _GetBytes(p);
            table.Records.Add(bytes);
        }
        public int GetId()
        {
            return this.m_Id;
        }

        /// <summary>
        /// Precondition: the byte array at Records[index] must hold at least 68 bytes, the size
        /// that _GetBytes writes. The array is pinned and its first bytes are copied out as one
        /// record.
        /// </summary>
        unsafe MobilesSettingsRecord _FromBytes(BinaryTable table, int index)
        {
            var bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(MobilesSettingsRecord*)p;
            }
        }

        /// <summary>
        /// Allocates exactly sizeof(MobilesSettingsRecord) bytes, pins them and writes the record
        /// over them, producing the array that _FromBytes reads back.
        /// </summary>
        unsafe static byte[] _GetBytes(MobilesSettingsRecord p)
        {
            byte[] destBytes = new byte[sizeof(MobilesSettingsRecord)];
            fixed (byte* destBuf = destBytes)
            {
                var dest = (MobilesSettingsRecord*)destBuf;
                *dest = p;
            }
            return destBytes;
        }
    }
}
