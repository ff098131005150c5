/// <summary>
/// Same sixteen item names, in the same order, as Product_Type6.
/// </summary>
public enum Product_Type3{
	Pan_Burrito, Pan_Taco, Dish_Burrito, Dish_Taco,
	Burrito, Taco, Meat, Cheese, Guacaole, Chilli, Coke, Soda, Yorgurt, Salad, MachineNacho, Nacho
}
