using UnityEngine;
using Xunit;

public class CarPaintingTests
{
	static string Paint(string car) { return Scene.Get<Renderer>(car).material.name; }

	[Fact]
	public void CarSelection2_gives_the_player_the_chosen_material_and_each_rival_another()
	{
		Scene.Load("KhandalaScene4");
		SCENE_GUI.index = 2;
		GameObject.Find("Cars").SendMessage("Start");
		Assert.Equal(new[] { "Green", "Black", "Yellow", "Blue" }, new[] { Paint("P_Main_Body"), Paint("E1_Main_Body"), Paint("E2_Main_Body"), Paint("E3_Main_Body") });
	}
}
