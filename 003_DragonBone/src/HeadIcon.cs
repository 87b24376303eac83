/*
 * Builds an actor head icon: a GameObject with a MeshObject showing frame "01" of the actor's
 * icon, plus a child holding a Blink component for frame "00" at z -2.
 */
using UnityEngine;

public class HeadIcon
{
    public static GameObject CreateIcon(int iConfigID)
    {
        ActorCommonConfig config = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(iConfigID);

        GameObject object_icon = new GameObject();
        object_icon.name = "ActorIcon " + iConfigID.ToString();

        MeshObject icon = null;
        icon = object_icon.AddComponent<MeshObject>();
        icon.SetFile(config.ImageIcon + string.Format("{0:D2}", 1), config.ImageAtlas);

        GameObject object_ications = new GameObject();
        object_ications.name = "ActorEye";
        Blink eye            = object_ications.AddComponent<Blink>();
        object_ications.transform.parent        = object_icon.transform;
        object_ications.transform.localPosition = new Vector3(0, 0, -2);
        // These are set right after AddComponent. Blink's Start runs later, before its first
        // Update, so it sees these values when it loads the eye.
        eye.m_Sheet     = config.ImageAtlas;
        eye.m_strEye    = config.ImageIcon + string.Format("{0:D2}", 0);

        return object_icon;
    }
}
