// 错误代码
public enum ErrCode
{
	// Config table
	Err_Successed = 0,
	Err_Config_Table_KeyNotExist = 10000,

	// Event handler
	Err_Event_Handler_KeyNotExist = 10001,
}
