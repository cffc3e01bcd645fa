-- Stand-in for SQL Server: gives PostgreSQL the two pieces of T-SQL that the program's queries use,
-- isnull(a, b) and + between texts, so those queries run unchanged.
create function isnull(anycompatible, anycompatible) returns anycompatible
    as 'select coalesce($1, $2)' language sql immutable;

create operator + (leftarg = text, rightarg = text, function = textcat);
