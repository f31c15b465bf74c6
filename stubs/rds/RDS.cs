// Stand-in for RDS, the Random Distribution System (rds): tables that draw entries by weighted probability with UnityEngine.Random.
using System.Collections.Generic;

namespace rds
{
    public interface IRDSObject
    {
        double rdsProbability { get; set; }
    }

    public class RDSObject : IRDSObject
    {
        public double rdsProbability { get; set; }
    }

    public class RDSTable
    {
        List<IRDSObject> entries = new List<IRDSObject>();

        // How many entries one result draws (each draw may pick any entry again).
        public int rdsCount { get; set; } = 1;

        public void AddEntry(IRDSObject entry)
        {
            entries.Add(entry);
        }

        public void AddEntry(IRDSObject entry, double probability)
        {
            entry.rdsProbability = probability;
            entries.Add(entry);
        }

        // A new draw at every read: rdsCount entries, each chosen with chance probability / sum of probabilities.
        public IEnumerable<IRDSObject> rdsResult
        {
            get
            {
                List<IRDSObject> result = new List<IRDSObject>();
                double sum = 0;
                foreach (IRDSObject e in entries)
                {
                    sum += System.Math.Max(0, e.rdsProbability);
                }
                for (int n = 0; n < rdsCount && sum > 0; n++)
                {
                    double hit = UnityEngine.Random.Range(0f, 1f) * sum;
                    double running = 0;
                    IRDSObject picked = null;
                    foreach (IRDSObject e in entries)
                    {
                        if (e.rdsProbability <= 0)
                        {
                            continue;
                        }
                        picked = e;
                        running += e.rdsProbability;
                        if (hit < running)
                        {
                            break;
                        }
                    }
                    result.Add(picked);
                }
                return result;
            }
        }
    }
}
