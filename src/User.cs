//---Nguoi choi dang nhap: filled from the login server's reply in ControllerManagement.WaitForRequest
public class User {
	public static string id;
	public static string imei;
	public static string android_id;
}
