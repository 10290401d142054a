//每日领取记录
public class DayBonusModel {
	public string index, DayTime;
	public int isGet;
}
