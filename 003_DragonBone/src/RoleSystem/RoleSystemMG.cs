/*
 * Declares RoleSystemMg, an empty class in the RoleSystem namespace.
 */
using UnityEngine;
namespace RoleSystem
{
    public class RoleSystemMg
    {
    }
}
