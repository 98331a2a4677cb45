/*
 * A chain of parameter classes, layout then HTML then word processor, each extending the one
 * before; their protected constructors let only subclasses create instances.
 */
using IDRS;

namespace IDRSNET
{
    public class CLayoutDocumentOutputParameters : CDocumentOutputParameters
    {
        protected CLayoutDocumentOutputParameters()
        {
        }
    };


    public class CHtmlOutputParameters : CLayoutDocumentOutputParameters
    {
        protected CHtmlOutputParameters()
        {
        }
    };


    public class CWordProcessorOutputParameters : CHtmlOutputParameters
    {
        protected CWordProcessorOutputParameters()
        {
        }
    };
}
