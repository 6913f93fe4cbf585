/*
 * Worker categories numbered one to five, from staff to others.
 */
namespace Daldenor.Quest2.QuestExtLanvito
{
    public enum WorkerType
    {
        Staff            =  1,
        Contractor      =    2,
        Subcontractor1  =  3,
        Subcontractor2  =  4,
        Others          =  5
    }
}
