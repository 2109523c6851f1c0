/*
 * The confirm button sends the entered text to CouponManager; an empty code returns and leaves the
 * popup open, and every other path closes it.
 */
using UnityEngine;

public class couponPopupScript : Layer {
	public UILabel label_name;

	public void onClick_button(GameObject _button)
	{
		if(_button.name == "btn_iden")
		{
			string code = label_name.text;
			if(code.Length == 0)
			{
				return;
			}

			CouponManager.Instance.CouponCheck(code);
		}
		
		Singleton<Main_script>.Instance.popupOff();
	}
}
