// Stand-in for the Iconits control library: the program declares fields of this type and uses none of its members.
namespace yojanahanif
{
    public class Iconits : System.Windows.Forms.Control
    {
    }
}
