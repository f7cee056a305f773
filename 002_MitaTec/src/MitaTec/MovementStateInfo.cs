/*
 * Holds one character's movement state as plain fields: position, facing and wanted facing, move
 * direction, target and speed mode. The setters of IsMoving and MovementMode raise
 * IsMoveStatusChanged and MoveModeChanged only when the value really differs. No member here
 * clears those flags except Reset, so whoever reads a flag resets it through its setter. Reset
 * puts every field back to its initial value and clears both flags without raising them.
 */
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// Where a character stands and how it moves: position, face and move direction (radians
    /// around the y axis), the target position and the speed mode.
    /// </summary>
    public class MovementStateInfo
    {
        public bool IsMoving
        {
            get { return m_IsMoving; }
            set
            {
                // Only a real change raises the flag. Setting false on a standing character leaves
                // it as it was, while true then false then true raises it once and it stays set
                // until cleared.
                if (m_IsMoving != value)
                {
                    m_IsMoveStatusChanged = true;
                }
                m_IsMoving = value;
            }
        }

        public bool IsSkillMoving
        {
            get { return m_IsSkillMoving; }
            set { m_IsSkillMoving = value; }
        }

        public bool IsMoveMeetObstacle
        {
            get { return m_IsMoveMeetObstacle; }
            set { m_IsMoveMeetObstacle = value; }
        }

        /// <summary>
        /// Set when IsMoving changes; the one who sends the move state clears it.
        /// </summary>
        public bool IsMoveStatusChanged
        {
            get { return m_IsMoveStatusChanged; }
            set { m_IsMoveStatusChanged = value; }
        }

        public bool MoveModeChanged
        {
            get { return m_MoveModeChanged; }
            set { m_MoveModeChanged = value; }
        }

        public MovementMode MovementMode
        {
            get { return m_MovementMode; }
            set
            {
                // Same rule as IsMoving: assigning the current mode again leaves MoveModeChanged
                // untouched.
                if (m_MovementMode != value)
                {
                    m_MoveModeChanged = true;
                }
                m_MovementMode = value;
            }
        }

        public float PositionX
        {
            get { return m_PositionX; }
            set { m_PositionX = value; }
        }

        public float PositionY
        {
            get { return m_PositionY; }
            set { m_PositionY = value; }
        }

        public float PositionZ
        {
            get { return m_PositionZ; }
            set { m_PositionZ = value; }
        }

        public void SetPosition(float x, float y, float z)
        {
            m_PositionX = x;
            m_PositionY = y;
            m_PositionZ = z;
        }

        /// <summary>
        /// Sets the position on the ground plane; the height stays.
        /// </summary>
        public void SetPosition2D(float x, float z)
        {
            m_PositionX = x;
            m_PositionZ = z;
        }

        public Vector3 GetPosition3D()
        {
            return new Vector3(m_PositionX, m_PositionY, m_PositionZ);
        }

        public void SetPosition(Vector3 pos)
        {
            m_PositionX = pos.X;
            m_PositionY = pos.Y;
            m_PositionZ = pos.Z;
        }

        /// <summary>
        /// The position on the ground plane: X and Z.
        /// </summary>
        public Vector2 GetPosition2D()
        {
            // The Vector2's Y component carries the world Z, not the height.
            return new Vector2(m_PositionX, m_PositionZ);
        }

        public void SetPosition2D(Vector2 pos)
        {
            // pos.Y goes to Z, mirroring GetPosition2D, so a round trip through the 2D form keeps
            // X and Z and leaves Y alone.
            m_PositionX = pos.X;
            m_PositionZ = pos.Y;
        }

        /// <summary>
        /// Where the character is walking to.
        /// </summary>
        public Vector3 TargetPosition
        {
            get { return m_TargetPosition; }
            set { m_TargetPosition = value; }
        }

        public float GetFaceDir()
        {
            return m_FaceDir;
        }

        public void SetFaceDir(float dir)
        {
            // The wanted facing moves along with the actual one, so right after this
            // GetWantFaceDir equals GetFaceDir. SetWantFaceDir changes only the wanted one.
            m_FaceDir = dir;
            m_WantFaceDir = dir;
        }

        public float GetWantFaceDir()
        {
            return m_WantFaceDir;
        }

        public void SetWantFaceDir(float dir)
        {
            m_WantFaceDir = dir;
        }

        public float GetMoveDir()
        {
            return m_MoveDir;
        }

        public void SetMoveDir(float dir)
        {
            m_MoveDir = dir;
        }

        public void StartMove()
        {
            // Goes through the IsMoving setter, not the field, so a real change raises
            // IsMoveStatusChanged.
            IsMoving = true;
        }

        public void StopMove()
        {
            IsMoving = false;
        }

        public void Reset()
        {
            // Fields are written directly, not through the setters, so Reset clears
            // IsMoveStatusChanged and MoveModeChanged and never raises them.
            m_IsMoving = false;
            m_IsSkillMoving = false;
            m_IsMoveMeetObstacle = false;
            m_IsMoveStatusChanged = false;
            m_MoveModeChanged = false;
            m_MovementMode = MovementMode.Normal;
            m_PositionX = 0;
            m_PositionY = 0;
            m_PositionZ = 0;
            m_FaceDir = 0;
            m_WantFaceDir = 0;
            m_MoveDir = 0;
            m_TargetPosition = Vector3.Zero;
        }

        /// <summary>
        /// These initial values are the same ones Reset writes, so a fresh object and a reset one
        /// look alike.
        /// </summary>
        private bool m_IsMoving = false;
        private bool m_IsSkillMoving = false;
        private bool m_IsMoveMeetObstacle = false;
        private bool m_IsMoveStatusChanged = false;
        private bool m_MoveModeChanged = false;
        private MovementMode m_MovementMode = MovementMode.Normal;
        private float m_PositionX = 0;
        private float m_PositionY = 0;
        private float m_PositionZ = 0;
        private float m_FaceDir = 0;
        private float m_WantFaceDir = 0;
        private float m_MoveDir = 0;
        private Vector3 m_TargetPosition = Vector3.Zero;
    }
}
