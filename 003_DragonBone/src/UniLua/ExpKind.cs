namespace UniLua
{
    /// <summary>
    /// Order matters, because code may compare kinds by position. Do not insert a member between
    /// existing ones.
    /// </summary>
    public enum ExpKind {
        VVOID,	/* no value */
        VNIL,     // no value  
        VTRUE,    // no value  
        VFALSE,   // no value  
        VK,       // VInfo:   index in Proto.ConstList  
        VKNUM,    // VNval  
        VNONRELOC,// VInfo:    register  
        VLOCAL,   // VInfo:    register  
        VUPVAL,   // VInfo:    index in Upvalude 
        VINDEXED, // (VTable, VKey)
        VJMP,     // VInfo:    PC
        VRELOCABLE,// VInfo:   PC
        VCALL,    // VInfo:    PC
        VVARARG,  // VInfo:    PC
    }
}
