// Stand-in: a small Entity Framework 6 provider for PostgreSQL over Npgsql, since no EF6 provider for
// PostgreSQL is served here. It covers what this project's jobs ask of it: the store types int4 and
// text, queries (scan, project, filter, inner join, =, AND, NOT, IS NULL, parameters, constants, null)
// and INSERT. Identifiers are quoted, tables carry their schema and values go as parameters.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;
using Npgsql;

namespace NpgsqlProvider
{
    public class NpgsqlProviderServices : DbProviderServices
    {
        public static readonly NpgsqlProviderServices Instance = new NpgsqlProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection) => "15";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => new NpgsqlProviderManifest();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            command.CommandText = new SqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }
    }

    class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// Only int4 and text are described, so any other store type, such as boolean or timestamp,
        /// has no mapping in this stub, while the Npgsql EF6 provider maps those and many more.
        /// </summary>
        const string Types = "<ProviderManifest Namespace='Npgsql' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'>"
            + "<Types><Type Name='int4' PrimitiveTypeKind='Int32'/><Type Name='text' PrimitiveTypeKind='String'><FacetDescriptions>"
            + "<MaxLength DefaultValue='1073741823' Constant='true'/><Unicode DefaultValue='true' Constant='true'/>"
            + "<FixedLength DefaultValue='false' Constant='true'/></FacetDescriptions></Type></Types></ProviderManifest>";

        public NpgsqlProviderManifest() : base(XmlReader.Create(new StringReader(Types))) { }

        public override TypeUsage GetEdmType(TypeUsage storeType) =>
            TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));

        /// <summary>
        /// First throws InvalidOperationException for any EDM type other than Int32 or String,
        /// where the Npgsql EF6 provider finds a store type.
        /// </summary>
        public override TypeUsage GetStoreType(TypeUsage edmType) =>
            TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind));

        protected override XmlReader GetDbInformation(string informationType) => throw new NotSupportedException(informationType);
    }

    class SqlGenerator
    {
        readonly NpgsqlCommand command;
        // How each bound variable's row is named in the SQL; null for a join's row, whose parts carry their own names.
        readonly Dictionary<string, string> rows = new Dictionary<string, string>();

        public SqlGenerator(NpgsqlCommand command) { this.command = command; }

        public string Generate(DbCommandTree tree)
        {
            switch (tree)
            {
                case DbQueryCommandTree query:
                    return Sql(query.Query);
                case DbInsertCommandTree insert:
                    var sets = insert.SetClauses.Cast<DbSetClause>().ToList();
                    return "INSERT INTO " + Table(insert.Target.Expression)
                        + " (" + string.Join(", ", sets.Select(s => Quote(((DbPropertyExpression)s.Property).Property.Name)))
                        + ") VALUES (" + string.Join(", ", sets.Select(s => Sql(s.Value))) + ")";
                default:
                    // Update, delete and function command trees throw NotSupportedException in
                    // this stub; the Npgsql EF6 provider generates SQL for them.
                    throw new NotSupportedException(tree.CommandTreeKind.ToString());
            }
        }

        static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        static string Table(DbExpression scan)
        {
            var set = ((DbScanExpression)scan).Target;
            return Quote(set.Schema) + "." + Quote(set.Table ?? set.Name);
        }

        // The FROM clause of a relational input bound to variable; the filters inside it add to where.
        string From(DbExpression input, string variable, List<string> where)
        {
            switch (input)
            {
                case DbScanExpression _:
                    rows[variable] = Quote(variable);
                    return Table(input) + " AS " + Quote(variable);
                case DbFilterExpression filter:
                    var from = From(filter.Input.Expression, filter.Input.VariableName, where);
                    rows[variable] = rows[filter.Input.VariableName];
                    where.Add(Sql(filter.Predicate));
                    return from;
                case DbJoinExpression join when join.ExpressionKind == DbExpressionKind.InnerJoin:
                    rows[variable] = null;
                    return From(join.Left.Expression, join.Left.VariableName, where) + " INNER JOIN "
                        + From(join.Right.Expression, join.Right.VariableName, where) + " ON " + Sql(join.JoinCondition);
                default:
                    rows[variable] = Quote(variable);
                    return "(" + Sql(input) + ") AS " + Quote(variable);
            }
        }

        string Sql(DbExpression expression)
        {
            switch (expression)
            {
                case DbProjectExpression project:
                    var where = new List<string>();
                    var from = From(project.Input.Expression, project.Input.VariableName, where);
                    var columns = (DbNewInstanceExpression)project.Projection;
                    var names = ((RowType)columns.ResultType.EdmType).Properties;
                    return "SELECT " + string.Join(", ", columns.Arguments.Select((c, i) => Sql(c) + " AS " + Quote(names[i].Name)))
                        + " FROM " + from + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "");
                case DbPropertyExpression property:
                    if (property.Instance is DbVariableReferenceExpression join && rows[join.VariableName] == null)
                        return rows[property.Property.Name];
                    return Sql(property.Instance) + "." + Quote(property.Property.Name);
                case DbVariableReferenceExpression variable:
                    return rows[variable.VariableName];
                case DbComparisonExpression equals when equals.ExpressionKind == DbExpressionKind.Equals:
                    return "(" + Sql(equals.Left) + " = " + Sql(equals.Right) + ")";
                case DbAndExpression and:
                    return "(" + Sql(and.Left) + " AND " + Sql(and.Right) + ")";
                case DbNotExpression not:
                    return "(NOT " + Sql(not.Argument) + ")";
                case DbIsNullExpression isNull:
                    return "(" + Sql(isNull.Argument) + " IS NULL)";
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbConstantExpression constant:
                    var name = "c" + command.Parameters.Count;
                    command.Parameters.AddWithValue(name, constant.Value);
                    return "@" + name;
                case DbNullExpression _:
                    return "NULL";
                default:
                    // Any other expression, such as ordering, a limit, LIKE or an outer join,
                    // throws NotSupportedException in this stub, where the Npgsql EF6 provider
                    // translates it.
                    throw new NotSupportedException(expression.ExpressionKind.ToString());
            }
        }
    }
}
