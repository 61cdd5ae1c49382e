-- Stand-in for SQL Server (see README): the T-SQL functions and habits that Lanraren's SQL uses
-- and PostgreSQL lacks, created in each database by the setup script as the superuser.
CREATE OR REPLACE FUNCTION dbo.isnumeric(text) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT CASE WHEN $1 ~ '^\s*[-+]?([0-9]+\.?[0-9]*|\.[0-9]+)\s*$' THEN 1 ELSE 0 END $$;
CREATE OR REPLACE FUNCTION dbo.isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS
$$ SELECT coalesce($1, $2) $$;
CREATE OR REPLACE FUNCTION dbo.len(text) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT length(rtrim($1)) $$;
CREATE OR REPLACE FUNCTION dbo.year(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT extract(year FROM $1)::int $$;
CREATE OR REPLACE FUNCTION dbo.month(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT extract(month FROM $1)::int $$;
CREATE OR REPLACE FUNCTION dbo.day(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT extract(day FROM $1)::int $$;
CREATE OR REPLACE FUNCTION dbo.getdate() RETURNS timestamp(3) LANGUAGE sql STABLE AS
$$ SELECT localtimestamp(3) $$;
CREATE OR REPLACE FUNCTION dbo.tsql_concat(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS
$$ SELECT $1 || $2 $$;
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
    CREATE OPERATOR dbo.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = dbo.tsql_concat);
  END IF;
END $$;
-- SQL Server compares a bit column with 0 and 1.
UPDATE pg_cast SET castcontext = 'i' WHERE castsource = 'int4'::regtype AND casttarget = 'bool'::regtype;
-- SQL Server compares strings with = and <> as if the shorter were padded with blanks: '4 ' = '4'.
-- These shadow PostgreSQL's text operators through the search path (dbo before pg_catalog).
CREATE OR REPLACE FUNCTION dbo.tsql_eq(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS
$$ SELECT rtrim($1, ' ') OPERATOR(pg_catalog.=) rtrim($2, ' ') $$;
CREATE OR REPLACE FUNCTION dbo.tsql_ne(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS
$$ SELECT rtrim($1, ' ') OPERATOR(pg_catalog.<>) rtrim($2, ' ') $$;
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '=' AND oprnamespace = 'dbo'::regnamespace) THEN
    CREATE OPERATOR dbo.= (LEFTARG = text, RIGHTARG = text, FUNCTION = dbo.tsql_eq, NEGATOR = OPERATOR(dbo.<>));
    CREATE OPERATOR dbo.<> (LEFTARG = text, RIGHTARG = text, FUNCTION = dbo.tsql_ne, NEGATOR = OPERATOR(dbo.=));
  END IF;
END $$;
