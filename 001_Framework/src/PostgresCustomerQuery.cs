/*
 * Reads customers from PostgreSQL and returns one ExternalCustomer per result row. The constructor
 * checks the connection details and builds the connection string once. ExecuteAsync then opens a
 * fresh connection on each call, runs one fixed query with no parameters and maps its four columns
 * by position. Because of the left joins, a customer with no vehicle still yields a row with an
 * empty plate, and a customer with several dealer vehicles yields one row per vehicle.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ALVIMEX.Framework.Entities;
using Npgsql;
using NpgsqlTypes;

public sealed class PostgresCustomerQuery
{
    // SQL for the PostgreSQL schema:
    // - customers/suppliers: public.customers_suppliers
    // - dealer vehicles: public.dealer_vehicles (join buyer_customer_no = customer_number)
    // - vehicles: public.vehicles (join vehicle_number = internal_number)
    private const string Sql = @"
            SELECT  
              CASE 
                WHEN c.is_natural_person IS TRUE
                  THEN btrim(concat_ws(' ',
                        nullif(trim(c.first_name), ''),
                        nullif(trim(c.family_name), '')
                  ))
                ELSE NULL
              END AS ""CustomerName"",
              CASE
                WHEN c.is_natural_person IS NOT TRUE
                  THEN btrim(concat_ws(' ',
                        nullif(trim(c.first_name), ''),
                        nullif(trim(c.family_name), ''),
                        nullif(trim(c.name_postfix), '')
                  ))
                ELSE NULL
              END AS ""CustomerCompanyName"",
              btrim(nullif(ve.license_plate, '')) AS ""LicencePlate"",
              '' as ""Description""
            FROM customers_suppliers AS c
            LEFT JOIN dealer_vehicles AS v
              ON v.buyer_customer_no = c.customer_number
            LEFT JOIN vehicles AS ve
              ON ve.internal_number = v.vehicle_number;
            ";


    /// <summary>
    /// Built once in the constructor, and each ExecuteAsync call opens its own connection from it.
    /// </summary>
    private readonly string _connectionString;

    /// <param name="server">Hostname or IP of the PostgreSQL server.</param>
    /// <param name="databaseName">Database name to connect to.</param>
    /// <param name="userName">Username to connect as.</param>
    /// <param name="userPassword">Password for the user.</param>
    /// <param name="port">Optional port (default: 5432).</param>
    public PostgresCustomerQuery(string server, string databaseName, string userName, string userPassword, int port = 5432)
    {
        // Server and user name must not be blank, and the password may be empty but not null;
        // databaseName is not checked because it has a fallback.
        if (string.IsNullOrWhiteSpace(server)) throw new ArgumentException("server is required.", nameof(server));
        if (string.IsNullOrWhiteSpace(userName)) throw new ArgumentException("userName is required.", nameof(userName));
        if (userPassword is null) throw new ArgumentNullException(nameof(userPassword));

        // A blank databaseName falls back to the user name, so ("db1", "", "app", "pw") targets
        // database "app" on port 5432.
        var csb = new NpgsqlConnectionStringBuilder
        {
            Host = server,
            Port = port,
            Username = userName,
            Password = userPassword,
            Database = string.IsNullOrWhiteSpace(databaseName) ? userName : databaseName // default DB = username
        };

        _connectionString = csb.ConnectionString;
    }

    /// <summary>
    /// Executes the query and returns the rows as ExternalCustomer objects.
    /// </summary>
    public async Task<List<ExternalCustomer>> ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var result = new List<ExternalCustomer>();

        // The reader, command and connection are disposed in reverse order when the method exits,
        // which closes the connection even on cancellation or error.
        await using var conn = new NpgsqlConnection(_connectionString);
        await conn.OpenAsync(cancellationToken).ConfigureAwait(false);

        using var cmd = new NpgsqlCommand(Sql, conn);

        await using var reader = await cmd.ExecuteReaderAsync(cancellationToken).ConfigureAwait(false);


        while (await reader.ReadAsync(cancellationToken).ConfigureAwait(false))
        {
            // Columns are read by ordinal 0 to 3, so the SELECT must keep the order CustomerName,
            // CustomerCompanyName, LicencePlate, Description; SQL NULLs become empty strings.
            var row = new ExternalCustomer()
            {
                customer_name = reader.IsDBNull(0) ? "" : reader.GetString(0),
                customer_company_name = reader.IsDBNull(1) ? "" : reader.GetString(1),
                licence_plate = reader.IsDBNull(2) ? "" : reader.GetString(2),
                description = reader.IsDBNull(3) ? "" : reader.GetString(3)
            };

            result.Add(row);
        }

        // A query that returns no rows gives an empty list, not null.
        return result;
    }
}
