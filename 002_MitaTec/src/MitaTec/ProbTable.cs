/*
 * Pairs an integer Exp value with a float probability, both set by the constructor.
 */
using System.Xml.Serialization;

namespace MitaTec
{
    public class ProbTable
    {
        public int Exp;
        public float Prob;
        public ProbTable(int Exp, float prob)
        {
            this.Exp = Exp;
            this.Prob = prob;
        }

    }
}
