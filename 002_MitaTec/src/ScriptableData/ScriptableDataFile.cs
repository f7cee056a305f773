using System.Collections.Generic;
using System.IO;

namespace ScriptableData
{
    /// <summary>
    /// A parsed script file: a list of top-level statements separated by ';'.
    /// The syntax:
    ///   statement := function { function }     (a function with a body may be followed by another,
    ///                                            as in if(a){...} else {...})
    ///   function  := call [ '{' { statement ';' } '}' ]
    ///   call      := value { '(' [ statement { ',' statement } ] ')' }
    ///   value     := identifier | number | "string" | 'string'
    /// Identifiers may hold letters, digits, '_', '.', '@', '$' and '#' (so @local, @@global and $0
    /// are identifiers). Comments are // to the end of the line and /* ... */.
    /// Inside bodies and parameter lists a statement stands for its plainest form: a bare value is a
    /// ValueData, a call without a body is a CallData, one function with a body is a FunctionData, and
    /// only a chain of functions stays a StatementData.
    /// </summary>
    public class ScriptableDataFile
    {
        private List<ScriptableDataInfo> m_ScriptableDatas = new List<ScriptableDataInfo>();
        private List<string> m_Errors = new List<string>();

        public List<ScriptableDataInfo> ScriptableDatas
        {
            get { return m_ScriptableDatas; }
        }
        /// <summary>
        /// The errors of the last load, each with its resource name and line.
        /// </summary>
        public List<string> Errors
        {
            get { return m_Errors; }
        }

        public bool Load(string file)
        {
            string path = MitaTec.HomePath.GetAbsolutePath(file);
            if (!File.Exists(path))
            {
                m_Errors.Clear();
                m_Errors.Add(string.Format("{0}: file not found", file));
                MitaTec.LogSystem.Error("ScriptableDataFile.Load {0} failed: file not found", file);
                return false;
            }
            return LoadFromString(File.ReadAllText(path), file);
        }

        /// <summary>
        /// Parses content and appends its statements. On an error nothing of this content is kept,
        /// the error is logged and false is returned.
        /// </summary>
        public bool LoadFromString(string content, string resourceName)
        {
            m_Errors.Clear();
            DslParser parser = new DslParser(content, resourceName);
            List<ScriptableDataInfo> infos = parser.Parse();
            if (parser.Errors.Count > 0)
            {
                m_Errors.AddRange(parser.Errors);
                for (int i = 0; i < parser.Errors.Count; ++i)
                {
                    MitaTec.LogSystem.Error("ScriptableDataFile: {0}", parser.Errors[i]);
                }
                return false;
            }
            m_ScriptableDatas.AddRange(infos);
            return true;
        }

        public void Clear()
        {
            m_ScriptableDatas.Clear();
            m_Errors.Clear();
        }
    }
}
