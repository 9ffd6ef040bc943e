// Stand-in for the Prime31 plug-ins: SubMenusManager names their namespace and calls none of them.
namespace Prime31
{
}
