// Stand-in for Zenject: only the [Inject] attribute; the example builds the objects by hand.
using System;

namespace Zenject
{
    public class InjectAttribute : Attribute
    {
    }
}
