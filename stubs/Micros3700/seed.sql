-- Stands for the menu data of a small Micros 3700 site (schema "micros", see schema.sql): family and
-- major groups, ten menu items (four of them condiments), prices, the 256 condiment groups (two in
-- use), their member and selection rules, item availability, order types, tenders and discounts/
-- service charges. Onion Rings (2002: tracked, none left) and Lemonade (3002: out of menu item) are
-- the sold-out items.
set search_path = micros;

insert into maj_grp_def values (1, 1, 'Food'), (2, 2, 'Beverage');
insert into fam_grp_def values (1, 10, 'Burgers'), (2, 20, 'Sides'), (3, 30, 'Drinks'), (4, 40, 'Condiments');
insert into mi_type_class_def values (1, 1, 'Menu Item'), (2, 2, 'Condiment');

-- Condiment groups 1..256 exist on every site; only two are named here.
insert into cond_grp_def (cond_grp_seq) select g from generate_series(1, 256) g;
update cond_grp_def set name = 'Toppings', descriptor = 'Add' where cond_grp_seq = 1;
update cond_grp_def set name = 'Sauces', descriptor = 'Sauce' where cond_grp_seq = 2;

insert into cond_grp_mem_def (cond_grp_mem_seq, obj_num, name, ob_cond_grp_01_mem) values (1, 1, 'Topping', 'T');
insert into cond_grp_mem_def (cond_grp_mem_seq, obj_num, name, ob_cond_grp_02_mem) values (2, 2, 'Sauce', 'T');

-- Selection 1: toppings allowed (0..3); selection 2: one sauce required.
insert into cond_grp_sel_def values (1, 1, 'Burger Toppings'), (2, 2, 'Burger Sauce');
insert into cond_grp_sel_ext_def values (1, 1, 1, 0, 3, null), (2, 2, 2, 1, 1, null);

insert into mi_def (mi_seq, obj_num, name_1, maj_grp_seq, fam_grp_seq, mi_type_seq, cond_grp_mem_seq, cond_req, cond_allowed,
  ob_mi31_chk_mi_avail, ob_mi32_out_of_mi) values
  (1, 1001, 'Classic Burger', 1, 1, 1, null, 2, 1, 'T', 'F'),
  (2, 1002, 'Cheeseburger', 1, 1, 1, null, 2, 1, 'F', 'F'),
  (3, 2001, 'Fries', 1, 2, 1, null, null, null, 'F', 'F'),
  (4, 2002, 'Onion Rings', 1, 2, 1, null, null, null, 'T', 'F'),
  (5, 3001, 'Cola', 2, 3, 1, null, null, null, 'F', 'F'),
  (6, 3002, 'Lemonade', 2, 3, 1, null, null, null, 'F', 'T'),
  (7, 5001, 'Lettuce', 1, 4, 2, 1, null, null, 'F', 'F'),
  (8, 5002, 'Bacon', 1, 4, 2, 1, null, null, 'F', 'F'),
  (9, 5101, 'Ketchup', 1, 4, 2, 2, null, null, 'F', 'F'),
  (10, 5102, 'Mayo', 1, 4, 2, 2, null, null, 'F', 'F');

-- Counts are kept for every item; only items with ob_mi31_chk_mi_avail = 'T' are checked against them.
insert into mi_status values (1, 12), (2, 0), (3, 40), (4, 0), (5, null), (6, null), (7, null), (8, null), (9, null), (10, null);

insert into mi_price_def (mi_price_seq, mi_seq, preset_amt_1, preset_amt_2) values
  (1, 1, 8.50, 9.50), (2, 2, 9.25, 10.25), (3, 3, 3.50, 4.00), (4, 4, 4.25, 4.75), (5, 5, 2.50, 2.50),
  (6, 6, 2.75, 2.75), (7, 7, 0.00, 0.00), (8, 8, 1.50, 1.50), (9, 9, 0.00, 0.00), (10, 10, 0.25, 0.25);

insert into order_type_def values (1, 1, 'Dine In'), (2, 2, 'Take Out');
insert into tmed_def values (1, 101, 'Cash'), (2, 201, 'Visa'), (3, 202, 'Mastercard');
insert into dsvc_def values (1, 10, 'Promo 10%', 'D'), (2, 11, 'Employee Meal', 'D'), (3, 20, 'Tip', 'S');
insert into price_grp_def values (1, 1, 'Regular');
insert into price_tier_def values (1, 1, 'Tier 1');
insert into price_grp_status values (1, 'T');
