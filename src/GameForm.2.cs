namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>ゲームのデータ表を用意する</summary>
		public static void NewGamePara()
		{
		}
	}
}
