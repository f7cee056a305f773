/*
 * Maps one row of the effect logic table: a visual effect's resource path, delay, play time, mount
 * point, relative position and rotation, and two bullet flags. The same ten fields are read from a
 * DBC text row by column name, or from a binary record whose struct holds one slot per field.
 * AddToBinary writes them back in that struct's order. Position and rotation stay raw comma
 * strings, and nothing in this class parses them.
 */
using System.Runtime.InteropServices;
using StorySystem;

namespace MitaTec
{
    public sealed class EffectLogicData : IData2
    {
        public int EffectId; // 特效ID
        public string EffectDescription; // 描述
        public string EffectPath; // 显示路径
        public float EffectDelay; // 延迟
        public float PlayTime; // 主动方播放持续时间 0为跟随技能
        public string MountPoint; // 特效挂点
        public string RelativePos; // 特效的相对位置
        public bool RotateWithTarget; // 特效是否随着目标转向而转向，用在子弹上
        public string RelativeRotation; // 特效的相对朝向
        public bool DelWithImpact; // 是否随着碰撞消除，用在子弹上
        /// <summary>
        /// EffectDescription is read from the column named Description. Every default here matches
        /// the one used in CollectDataFromBinary and AddToBinary, so a missing value comes out the
        /// same from either source.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            EffectId = DBCUtil.ExtractNumeric<int>(node, "EffectId", 0);
            EffectDescription = DBCUtil.ExtractString(node, "Description", "");
            EffectPath = DBCUtil.ExtractString(node, "EffectPath", "");
            EffectDelay = DBCUtil.ExtractNumeric<float>(node, "EffectDelay", 0);
            PlayTime = DBCUtil.ExtractNumeric<float>(node, "PlayTime", 0);
            MountPoint = DBCUtil.ExtractString(node, "MountPoint", "");
            RelativePos = DBCUtil.ExtractString(node, "RelativePos", "0,0,0");
            RotateWithTarget = DBCUtil.ExtractBool(node, "RotateWithTarget", false);
            RelativeRotation = DBCUtil.ExtractString(node, "RelativeRotation", "0,0,0");
            DelWithImpact = DBCUtil.ExtractBool(node, "DelWithImpact", false);
            return true;
        }

        /// <summary>
        /// Each value comes from a DBCUtil extract call on a slot of the record at index. The
        /// record must therefore have been packed with this struct's field order, as AddToBinary
        /// does.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            EffectLogicData_cfg cfg = GetConfig(table, index);
            EffectId = DBCUtil.ExtractInt(table, cfg.i_EffectId_offset, 0);
            EffectDescription = DBCUtil.ExtractString(table, cfg.i_Description_offset, "");
            EffectPath = DBCUtil.ExtractString(table, cfg.i_EffectPath_offset, "");
            EffectDelay = DBCUtil.ExtractFloat(table, cfg.i_EffectDelay_offset, 0);
            PlayTime = DBCUtil.ExtractFloat(table, cfg.i_PlayTime_offset, 0);
            MountPoint = DBCUtil.ExtractString(table, cfg.i_MountPoint_offset, "");
            RelativePos = DBCUtil.ExtractString(table, cfg.i_RelativePos_offset, "0,0,0");
            RotateWithTarget = DBCUtil.ExtractBool(table, cfg.i_RotateWithTarget_offset, false);
            RelativeRotation = DBCUtil.ExtractString(table, cfg.i_RelativeRotation_offset, "0,0,0");
            DelWithImpact = DBCUtil.ExtractBool(table, cfg.i_DelWithImpact_offset, false);
            return true;
        }

        /// <summary>
        /// Each SetValue stores one field in the table, and its result fills the matching struct
        /// slot. The packed struct is appended as a single record, so its position in Records is
        /// the index later used to read it back.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            byte[] tableBytes = GetBytes(new EffectLogicData_cfg
            {
                i_EffectId_offset = DBCUtil.SetValue(table, EffectId, 0),
                i_Description_offset = DBCUtil.SetValue(table, EffectDescription, ""),
                i_EffectPath_offset = DBCUtil.SetValue(table, EffectPath, ""),
                i_EffectDelay_offset = DBCUtil.SetValue(table, EffectDelay, 0f),
                i_PlayTime_offset = DBCUtil.SetValue(table, PlayTime, 0f),
                i_MountPoint_offset = DBCUtil.SetValue(table, MountPoint, ""),
                i_RelativePos_offset = DBCUtil.SetValue(table, RelativePos, "0,0,0"),
                i_RotateWithTarget_offset = DBCUtil.SetValue(table, RotateWithTarget, false),
                i_RelativeRotation_offset = DBCUtil.SetValue(table, RelativeRotation, "0,0,0"),
                i_DelWithImpact_offset = DBCUtil.SetValue(table, DelWithImpact, false),
            });
            table.Records.Add(tableBytes);
        }

        public int GetId()
        {
            return EffectId;
        }
        #region private

        /// <summary>
        /// Pins the record and copies its first sizeof(EffectLogicData_cfg) bytes into the struct.
        /// That is forty bytes for ten four-byte slots, so a shorter record does not hold a full
        /// struct.
        /// </summary>
        private unsafe EffectLogicData_cfg GetConfig(BinaryTable table, int index)
        {
            byte[] vl = table.Records[index];
            fixed (void* vp = vl)
            {
                return *((EffectLogicData_cfg*)vp);
            }
        }

        private unsafe static byte[] GetBytes(EffectLogicData_cfg cfg)
        {
            byte[] bytes = new byte[sizeof(EffectLogicData_cfg)];
            fixed (void* pBytes = bytes)
            {
                EffectLogicData_cfg* pValue = (EffectLogicData_cfg*)pBytes;
                *pValue = cfg;
            }
            return bytes;
        }
        #endregion
        #region private struct

        /// <summary>
        /// Sequential layout keeps slot order equal to declaration order, which GetConfig and
        /// GetBytes rely on to agree byte for byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct EffectLogicData_cfg
        {
            internal int i_EffectId_offset;
            internal int i_Description_offset;
            internal int i_EffectPath_offset;
            internal float i_EffectDelay_offset;
            internal float i_PlayTime_offset;
            internal int i_MountPoint_offset;
            internal int i_RelativePos_offset;
            internal int i_RotateWithTarget_offset;
            internal int i_RelativeRotation_offset;
            internal int i_DelWithImpact_offset;
        } 

        #endregion
    }
}
