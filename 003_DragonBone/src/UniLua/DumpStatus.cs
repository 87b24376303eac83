namespace UniLua {
    /// <summary>
    /// OK is 0, so a default value reads as success.
    /// </summary>
    public enum DumpStatus {
        OK,     // 正常
        ERROR,  // 错误
    }
}
