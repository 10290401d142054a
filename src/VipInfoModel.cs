public class VipInfoModel {
	public int Vip;
	public float TotalPrice;
}
