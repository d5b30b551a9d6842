/*
 * Builds a fixed catalogue of three cars on construction and steps a current selection through it
 * in both directions, wrapping at the ends; both stepping methods also set currentCar.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarManager{
	public Car currentCar;
	public List<Car> cars = new List<Car>();
	public CarManager(){
		Init();
    }
	public Car GetNextCar(){
		// With nothing selected yet, the first car is chosen rather than the second.
		if (currentCar == null) {
			currentCar = cars [0];
			return cars [0];
		}
		int index = cars.IndexOf (currentCar);
		index += 1;
		// Wraps past the end, e.g. with three cars index 3 becomes 0.
		if (index > cars.Count-1) {
			index = 0;
		}
		currentCar = cars [index];
		return currentCar;
    }
	public Car GetLastCar(){
		// A null currentCar gives IndexOf -1, so the index becomes -2 and wraps to the last car.
		int index = cars.IndexOf (currentCar);
		index -= 1;
		if (index < 0) {
			index = cars.Count - 1;
		}
		currentCar = cars [index];
		return currentCar;
    }
    
	public void Init(){
		Car car0 = new Car ();
		car0.id = 0;
		car0.life = 0;
		car0.maxLife = 1;
		car0.price = 2000;
		car0.name = "BYD";
		car0.carLevel = CarLevel.B;
		car0.Locked = false;
		car0.maxSpeed = 100;
		car0.maxFuel = 8;
		car0.maxSteerAngle = 25f;
		cars.Add (car0);
		Car car1 = new Car ();
		car1.id = 1;
		car1.life = 0;
		car1.maxLife = 2;
		car1.price = 20000;
		car1.name = "CAMARO";
		car1.carLevel = CarLevel.A;
		car1.maxSpeed = 150;
		car1.maxFuel = 7;
		car1.maxSteerAngle = 25f;
		cars.Add (car1);
		Car car2 = new Car();
		car2.id = 2;
		car2.life = 0;
		car2.maxLife = 3;
		car2.price = 30000;
		car2.name = "BMW";
		car2.carLevel = CarLevel.S;
		car2.maxSpeed = 200;
		car2.maxFuel = 6;
		car2.maxSteerAngle = 25f;
		cars.Add (car2);
    }
}
