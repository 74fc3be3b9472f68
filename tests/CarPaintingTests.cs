using System.Linq;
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

	[Fact]
	public void CarSelection_paints_five_cars_apart_and_carmaterial_follows_the_choice()
	{
		Scene.Load("KhandalaScene4", five: true);
		SCENE_GUI.index = 1;
		GameObject.Find("Cars").SendMessage("Start");
		string[] paints = new[] { "P", "E1", "E2", "E3", "E4" }.Select(c => Paint(c + "_Main_Body")).ToArray();
		Assert.Equal("Blue", paints[0]);
		Assert.Equal(5, paints.Distinct().Count());
		SCENE_GUI.index = 3;
		GameObject.Find("P_Main_Body").SendMessage("Update");
		Assert.Equal("Yellow", Paint("P_Main_Body"));
	}
}
