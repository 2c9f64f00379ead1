# A throwaway PostgreSQL on localhost:5432 with schema.sql.
set -e
bin=/usr/lib/postgresql/15/bin
data=$(mktemp -d)
chown postgres $data
runuser -u postgres -- $bin/initdb -A trust $data
runuser -u postgres -- $bin/pg_ctl -w -D $data -l $data/log start
psql -h localhost -U postgres -v ON_ERROR_STOP=1 -f $(dirname $0)/schema.sql
