/*
 * Empty type that has only MarshalByRefObject's by-reference remoting behaviour.
 */
using System;

namespace Pribeza.Quest2.LogicServer
{
    public class Wraper_DSforLS : System.MarshalByRefObject
    {
    }
}
