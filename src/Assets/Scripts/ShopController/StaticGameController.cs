/*
 * Declares two enums: the boost kinds, and the product kinds that cover pans, dishes, ingredients,
 * drinks and equipment.
 */
using UnityEngine;
public enum KindBoost
{
    BoostTimer,
    BoostCustomer,
    Boost1,
    Boost2,
    Boost3,
    BoostHeart
}
public enum Product_Type{
	Round_Pan, Square_Pan, Dish_Hotdog, Dish_Bugger,
	Burger, Hotdog, Meat, Sausage, Tomato ,Chetkup, Coke, Soda, Chesse, Lettuce, Machine, Fried
}
