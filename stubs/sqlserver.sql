-- Stand-in for SQL Server (see SqlServerStandIn): what PostgreSQL can define itself of the T-SQL the pages use.
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
CREATE DOMAIN datetime AS timestamp;
CREATE FUNCTION month(timestamp) RETURNS int AS 'SELECT extract(month FROM $1)::int' LANGUAGE sql IMMUTABLE;
CREATE FUNCTION year(timestamp) RETURNS int AS 'SELECT extract(year FROM $1)::int' LANGUAGE sql IMMUTABLE;
DO $$ BEGIN EXECUTE 'ALTER DATABASE ' || current_database() || ' SET datestyle TO ISO, DMY'; END $$;
