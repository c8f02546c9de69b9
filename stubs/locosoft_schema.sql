-- Stand-in for the dealer system's database (LocoSoft): only the three tables that
-- PostgresCustomerQuery reads, with only the columns it reads. Load it into an empty PostgreSQL
-- database to try the LocoSoft import.
CREATE TABLE customers_suppliers (
    customer_number integer PRIMARY KEY,
    is_natural_person boolean,
    first_name text,
    family_name text,
    name_postfix text
);

CREATE TABLE vehicles (
    internal_number integer PRIMARY KEY,
    license_plate text
);

CREATE TABLE dealer_vehicles (
    vehicle_number integer REFERENCES vehicles (internal_number),
    buyer_customer_no integer REFERENCES customers_suppliers (customer_number)
);
