using System.Management;

namespace Comp
{
}
