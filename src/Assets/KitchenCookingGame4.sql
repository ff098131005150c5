-- Make the .db from this script: rm -f src/Assets/KitchenCookingGame4.db && sqlite3 src/Assets/KitchenCookingGame4.db < src/Assets/KitchenCookingGame4.sql
-- The code reads these tables with SELECT * and GetInt32/GetFloat/GetString by column position, so the column order matters.

-- Restaurants: number and first level (R1 1-30, R2 31-70, R3 71-120, R4 121-160, R5 161-200, R6 201-240, R7 241-280).
CREATE TEMP TABLE RS(R INTEGER, FIRST INTEGER);
INSERT INTO RS VALUES (1, 1), (2, 31), (3, 71), (4, 121), (5, 161), (6, 201), (7, 241);

-- Per-level values. K = level - first level of its restaurant. G = goal type (GameSetting.isFinish): 1 for K < 2 (tutorials), then K % 15 + 1.
-- F1..F3 = FoodID1..3, introduced on the levels where AnimationNewMaterial* highlights a new ingredient (R1: levels 3-13; R2: 32-36;
-- R3: 72-75, the pace also used for R4-R7).
CREATE TEMP TABLE L AS WITH RECURSIVE n(LEVELS) AS (SELECT 1 UNION ALL SELECT LEVELS + 1 FROM n WHERE LEVELS < 280),
  k AS (SELECT LEVELS, R, LEVELS - FIRST AS K FROM n JOIN RS ON FIRST = (SELECT MAX(FIRST) FROM RS WHERE FIRST <= LEVELS)),
  f AS (SELECT *, CASE WHEN R > 1 THEN MIN(4, MAX(1, K - (R = 2))) WHEN LEVELS >= 13 THEN 3 WHEN LEVELS >= 9 THEN 2 WHEN LEVELS >= 7 THEN 1 ELSE 0 END AS F1 FROM k)
SELECT LEVELS, R, K, CASE WHEN K < 2 THEN 1 ELSE K % 15 + 1 END AS G, 6 + K / 3 AS CUS, 90 + 2 * K AS T, F1,
  CASE WHEN R > 1 THEN MIN(K, 1) * F1 WHEN LEVELS >= 6 THEN 2 WHEN LEVELS >= 3 THEN 1 ELSE 0 END AS F2,
  CASE WHEN R > 1 THEN K >= 2 ELSE LEVELS >= 8 END AS F3 FROM f;

-- Goal types: coins 1,2,5,6,7,8,9,11; hearts (+1 per order) 3,10,13,15; gems (+1 per item) 4,12,14. Timed: 2,6,7,8,10; the rest end after CUS_NUM customers.
-- STAR3 = N = orders counted (CUS_NUM, or TIME_LEVEL / 10 when timed) x the least an order can count (4 coins: one drink/fries/nacho or a plain
-- burrito at rank 1; 1 heart; 1 gem); STAR1 = N / 2, STAR2 = 3N / 4. NUM_FOOD = order kinds PlayerController can draw: 5 (main dish and drink),
-- 10 (with hot dog/taco), 19 in R1 / 18 in R2-R7 (with fries/nacho). UNUSED7-11 are never read.
CREATE TABLE GamePlay(LEVELS INTEGER PRIMARY KEY, TIME_LEVEL INTEGER, CUS_NUM INTEGER, STAR1 INTEGER, STAR2 INTEGER, STAR3 INTEGER, TIME_CUS REAL,
  UNUSED7, UNUSED8, UNUSED9, UNUSED10, UNUSED11, NUM_FOOD INTEGER, GOAL_TYPE INTEGER, UNLOCK INTEGER, STAR INTEGER);
INSERT INTO GamePlay SELECT LEVELS, T, CUS, N / 2, N * 3 / 4, N, 35.0 - K / 5, NULL, NULL, NULL, NULL, NULL,
  CASE WHEN F3 THEN 18 + (R = 1) WHEN F2 > 0 THEN 10 ELSE 5 END, G, LEVELS = 1, 0
  FROM (SELECT *, CASE WHEN G IN (2, 6, 7, 8, 10) THEN T / 10 ELSE CUS END * CASE WHEN G IN (3, 4, 10, 12, 13, 14, 15) THEN 1 ELSE 4 END AS N FROM L);

-- Seconds between customers: a random value from MIN_GAP to MAX_GAP. GAP3/GAP4 are the per-customer times of LoadTimeCharacter (NULL = random 5-8).
CREATE TABLE TimeInitCus(LEVELS INTEGER PRIMARY KEY, CUS_NUM INTEGER, MIN_GAP REAL, MAX_GAP REAL, GAP3 REAL, GAP4 REAL);
INSERT INTO TimeInitCus SELECT LEVELS, CUS, 3.0, 8.0 - K / 10, NULL, NULL FROM L;

-- FoodID1: burger 0-3 (R1) or burrito 1-4 (R2+) recipes; FoodID2: hot dog 1-2 / taco 1-4 recipes, 0 = none; FoodID3: 1 = fries / nacho machine.
CREATE TABLE Food(LEVELS INTEGER PRIMARY KEY, FoodID1 INTEGER, FoodID2 INTEGER, FoodID3 INTEGER);
INSERT INTO Food SELECT LEVELS, F1, F2, F3 FROM L;

-- Upgrade items per rank 1-4 (the code upgrades to rank 3; the upgrade popup also shows rank + 1). VALUE = A + B * Rank: cook seconds
-- for pans and the nacho machine (7, 6, 5, 4), a count for plates, soda machine/freezer and fryer, the sale price in coins for food.
-- COIN_PRICE = 50 x restaurant x (rank - 1); GEM_PRICE = rank - 2 from rank 3; UNLOCK_LEVEL = first level + 4 x (rank - 1).
CREATE TEMP TABLE U(R INTEGER, IdProduct INTEGER, Rank INTEGER, VALUE INTEGER, COIN_PRICE INTEGER, UNLOCK_LEVEL INTEGER, NAME TEXT, GEM_PRICE INTEGER);
INSERT INTO U WITH RECURSIVE rk(Rank) AS (SELECT 1 UNION ALL SELECT Rank + 1 FROM rk WHERE Rank < 4),
  item(KIND, IdProduct, NAME, A, B) AS (VALUES
    (1, 1, 'Burger pan', 8, -1), (1, 2, 'Hot dog pan', 8, -1), (1, 3, 'Burger plates', 0, 1), (1, 4, 'Hot dog plates', 0, 1),
    (1, 5, 'Hot dog bun', 1, 1), (1, 6, 'Burger bun', 1, 1), (1, 7, 'Sausage', 2, 1), (1, 8, 'Meat', 2, 1), (1, 9, 'Tomato', 0, 1),
    (1, 10, 'Ketchup', 0, 1), (1, 11, 'Soda', 3, 1), (1, 12, 'Cheese', 0, 1), (1, 13, 'Lettuce', 0, 1), (1, 14, 'Soda machine', 0, 1),
    (1, 15, 'Fries', 3, 1), (1, 16, 'Fryer', 0, 1),
    (2, 1, 'Burrito pan', 8, -1), (2, 2, 'Taco pan', 8, -1), (2, 3, 'Burrito plates', 0, 1), (2, 4, 'Taco plates', 0, 1),
    (2, 5, 'Burrito', 2, 1), (2, 6, 'Taco', 2, 1), (2, 7, 'Cheese', 0, 1), (2, 8, 'Meat', 2, 1), (2, 9, 'Salad', 0, 1),
    (2, 10, 'Guacamole', 0, 1), (2, 11, 'Chilli', 0, 1), (2, 12, 'Yogurt', 0, 1), (2, 13, 'Drink', 3, 1), (2, 14, 'Nacho', 3, 1),
    (2, 15, 'Freezer', 0, 1), (2, 16, 'Nacho machine', 8, -1))
SELECT R, IdProduct, Rank, A + B * Rank, 50 * R * (Rank - 1), FIRST + 4 * (Rank - 1), NAME, MAX(Rank - 2, 0)
  FROM RS, item, rk WHERE (KIND = 1) = (R = 1);

CREATE TABLE Upgrade(IdProduct INTEGER, Rank INTEGER, VALUE INTEGER, COIN_PRICE INTEGER, UNLOCK_LEVEL INTEGER, NAME TEXT, GEM_PRICE INTEGER, PRIMARY KEY (IdProduct, Rank));
CREATE TABLE UpgradeRestaurant2(IdProduct INTEGER, Rank INTEGER, VALUE INTEGER, COIN_PRICE INTEGER, UNLOCK_LEVEL INTEGER, NAME TEXT, GEM_PRICE INTEGER, PRIMARY KEY (IdProduct, Rank));
CREATE TABLE UpgradeRestaurant3(IdProduct INTEGER, Rank INTEGER, VALUE INTEGER, COIN_PRICE INTEGER, UNLOCK_LEVEL INTEGER, NAME TEXT, GEM_PRICE INTEGER, PRIMARY KEY (IdProduct, Rank));
CREATE TABLE UpgradeRestaurant4(IdProduct INTEGER, Rank INTEGER, VALUE INTEGER, COIN_PRICE INTEGER, UNLOCK_LEVEL INTEGER, NAME TEXT, GEM_PRICE INTEGER, PRIMARY KEY (IdProduct, Rank));
CREATE TABLE UpgradeRestaurant5(IdProduct INTEGER, Rank INTEGER, VALUE INTEGER, COIN_PRICE INTEGER, UNLOCK_LEVEL INTEGER, NAME TEXT, GEM_PRICE INTEGER, PRIMARY KEY (IdProduct, Rank));
CREATE TABLE UpgradeRestaurant6(IdProduct INTEGER, Rank INTEGER, VALUE INTEGER, COIN_PRICE INTEGER, UNLOCK_LEVEL INTEGER, NAME TEXT, GEM_PRICE INTEGER, PRIMARY KEY (IdProduct, Rank));
CREATE TABLE UpgradeRestaurant7(IdProduct INTEGER, Rank INTEGER, VALUE INTEGER, COIN_PRICE INTEGER, UNLOCK_LEVEL INTEGER, NAME TEXT, GEM_PRICE INTEGER, PRIMARY KEY (IdProduct, Rank));
INSERT INTO Upgrade SELECT IdProduct, Rank, VALUE, COIN_PRICE, UNLOCK_LEVEL, NAME, GEM_PRICE FROM U WHERE R = 1;
INSERT INTO UpgradeRestaurant2 SELECT IdProduct, Rank, VALUE, COIN_PRICE, UNLOCK_LEVEL, NAME, GEM_PRICE FROM U WHERE R = 2;
INSERT INTO UpgradeRestaurant3 SELECT IdProduct, Rank, VALUE, COIN_PRICE, UNLOCK_LEVEL, NAME, GEM_PRICE FROM U WHERE R = 3;
INSERT INTO UpgradeRestaurant4 SELECT IdProduct, Rank, VALUE, COIN_PRICE, UNLOCK_LEVEL, NAME, GEM_PRICE FROM U WHERE R = 4;
INSERT INTO UpgradeRestaurant5 SELECT IdProduct, Rank, VALUE, COIN_PRICE, UNLOCK_LEVEL, NAME, GEM_PRICE FROM U WHERE R = 5;
INSERT INTO UpgradeRestaurant6 SELECT IdProduct, Rank, VALUE, COIN_PRICE, UNLOCK_LEVEL, NAME, GEM_PRICE FROM U WHERE R = 6;
INSERT INTO UpgradeRestaurant7 SELECT IdProduct, Rank, VALUE, COIN_PRICE, UNLOCK_LEVEL, NAME, GEM_PRICE FROM U WHERE R = 7;

-- Missions. CONTENT holds exactly one of the kinds that Database.update_missionCurResult matches with LIKE (case-insensitive).
CREATE TABLE MISSION(NAME TEXT, CONTENT TEXT, COINS INTEGER, GEMS INTEGER, CUR_RESULT INTEGER, FINISH_RESULT INTEGER, IS_FINISH INTEGER, IS_DONE INTEGER);
INSERT INTO MISSION VALUES ('Waiter', 'SERVE 50 CUSTOMERS', 500, 2, 0, 50, 0, 0), ('Barman', 'SELL 30 DRINKS', 300, 1, 0, 30, 0, 0),
  ('Cook', 'MAKE 40 SANDWICHES', 400, 2, 0, 40, 0, 0), ('Banker', 'EARN 2000 COINS', 500, 3, 0, 2000, 0, 0),
  ('Charmer', 'GET 20 TIPS', 300, 1, 0, 20, 0, 0), ('Loser', 'LOSE 3 LEVELS', 100, 1, 0, 3, 0, 0), ('Cleaner', 'THROW 10 ITEMS AWAY', 100, 1, 0, 10, 0, 0);
